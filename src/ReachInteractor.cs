using UnityEngine;

public class ReachInteractor : MonoBehaviour {
	public Transform target;					//This is the door
	public Transform playerMan;					//This is the player
	public AudioClip abrirSom;					//The open sound
	public Transform ferra;						//this is the open item
	public Camera cam;							//this is the player camera
	public float reachRange;					//This is the distance where the item can appear
	public bool feito;							//this tells if the task was completed
	public int hit;								//how many times the user passed in the location

	//here we start the bool
	public void Start(){
		feito=false;
		ferra.active=true;
	}


	//if the player is in the reach range the open item appear
	public void Update () {
		// hit counts frames spent in range, so the sound plays only on the first such frame in the
		// scene.
		if(Vector3.Distance(playerMan.transform.position, target.position) < reachRange)
			{
			hit++;
				feito=true;
				ferra.active=false;
			if(hit==1)
				audio.PlayOneShot(abrirSom);
		}
	}
}
