using UnityEngine;

/// <summary>
/// tempo at -1 means no enemy is shown; at 0 or more it counts seconds since the spawn.
/// </summary>
public class Spawner : MonoBehaviour {
	public int distNum;						//if you want a number
	public Transform target;			    //the soud location
	public Transform enemy;					//the object that i want appear
	public Transform playerMan;				//the player
	public AudioClip audioP;				//the sound
	public int hitAudio;					//the number of times the sound has played

	public float reachRange;				//	The distance of the sound source to the player where the object will appear
	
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
		
		// A spawned enemy stays for 7 seconds, then is hidden along with Overlay.
		if(tempo>7)
		{
			enemy.active=false;
			tempo=-1f;
			
				Overlay.enabled=false;
		}

		//if the player is in a certain distance of the object he can start the spawn
		if(Vector3.Distance(playerMan.transform.position, target.position) < reachRange)
			{
		
		// hitAudio counts frames in range, not visits. The first frame spawns only half the time,
		// and frames 25 and 80 always spawn.
		hitAudio++;
		
		if(hitAudio==1)
		{
		
		if(Random.value> 0.5f)
		{
			enemy.active=true;
			enemy.transform.position = target.position;
			audio.PlayOneShot(audioP);
			tempo=0;
			}
			
		}
		else if(hitAudio==25||hitAudio==80)
		{
			enemy.active=true;
			enemy.transform.position = target.position;
			audio.PlayOneShot(audioP);
			tempo=0;
		}
	}
}
}
