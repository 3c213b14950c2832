using UnityEngine;

public class DoorToggle : MonoBehaviour {

    public Transform target;					// this is the door
	public Transform playerMan;					// the player
	public AudioClip abrirSom;					// the open sound
	public AudioClip fechaSom;					// the sound closed
	public Transform porta;						// the door position in the space
	public Camera cam;							// the camera that detect the door
	public float reachRange;					// if the player is in a certain distance we can
	//											// press the letter E and close or open the door
	public bool abrirFeicha;					// be true and false for you open the animation or not
	public float distPorta;						// the distance to the door
	public Texture2D bE;						// the image that shows when the door is close
	/// <summary>
	/// Index 0 is opening and index 1 is closing, so at least two clips are needed.
	/// </summary>
	public AnimationClip [] animacao;			// The animacao of the door
	
	
	
	public void Start () {
		
		
	}
	
	//If the player is in distance he can press the letter E and close or open the door
	//here we have the sound and the open and closed animations
	public void Update () 
	{
			bool sim=true;
			
		// The E press works only inside reachRange, which is separate from the distPorta used for
		// the prompt below.
		if(Vector3.Distance(playerMan.transform.position, target.position) < reachRange)
		{
			
				if(Input.GetKeyDown(KeyCode.E))
				 {
				    // The state flips before the clip is chosen, so the first press plays the
				    // opening clip.
				    abrirFeicha=!abrirFeicha;
				
		
						if(abrirFeicha==sim)
						{
						animation.clip=animacao[0];
						animation.Play();
						audio.PlayOneShot(abrirSom);
						}
					
				        else
						{
						animation.clip=animacao[1];
						animation.Play();
						audio.PlayOneShot(fechaSom);
					}
						
					}
					
		}
		
	}
	
	//draw the image in the specified position in the screen
	public void OnGUI()
    {
    	 
		// OnGUI can run several times a frame, and each call casts this ray from the screen centre
		// through Camera.main.
		Ray ray2=Camera.main.ScreenPointToRay(new Vector3(Screen.width*0.5f,Screen.height*0.5f,0));
		RaycastHit hitInfo2 = new RaycastHit();
	
	if (Physics.Raycast(ray2, out hitInfo2, distPorta))
		if(hitInfo2.collider.gameObject.tag =="door")
        GUI.DrawTexture(new Rect(Screen.width/2-22, Screen.height-Screen.height/2 + 30, 50, 50), bE);
    }
	
}
