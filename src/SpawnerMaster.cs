using UnityEngine;

/// <summary>
/// As Spawner, except the first frame in range always spawns, nothing repeats, and the enemy stays
/// 12 seconds.
/// </summary>
public class SpawnerMaster : MonoBehaviour {
	public int distNum;						//if you want a number
	public Transform target;			    //the soud location
	public Transform enemy;					//the object that i want appear
	public Transform playerMan;				//the player
	public AudioClip audioP;				//the sound
	public int hitAudio;					//it is the number of times that the sound has played

	public float reachRange;				//The distance of the sound source to the player where the object will appear
	
	public float tempo;						//a variable that i want to start only after the sound
	
	public ScreenOverlay Overlay;			// a effect that makes the screen look strange when my character see the object

	//start here, disabling the object
	public void Start () {
	
		enemy.active=false;
		tempo=-1f;
		
	}
	
	public void Update () {

		//	we start the tempo variable, that act like the time that the object can remain
		//	enabled
		if(tempo>=0)
			tempo+=Time.deltaTime;
		
		if(tempo>12)
		{
			enemy.active=false;
			tempo=-1f;
			
				Overlay.enabled=false;
		}

		//if the player is in a certain distance of the object he can start the spawn
		if(Vector3.Distance(playerMan.transform.position, target.position) < reachRange)
			{
		
		// The count keeps rising while in range, so only the first frame spawns.
		hitAudio++;
		
		if(hitAudio==1)
		{
		
		
			enemy.active=true;
			enemy.transform.position = target.position;
			audio.PlayOneShot(audioP);
			tempo=0;
			
			
		}
	}

		}

	}
