using UnityEngine;

public class aparecerE : MonoBehaviour {
	
	public Transform playerMan;
	public Texture2D butaoE;	
	public Transform target;
	public Transform porta;
	public Camera cam;
	public bool feito;
	public bool aberta;
	public float distPorta;
	public float reachRange;
	
	public void Start () {
		
		
		
	}
	
	//we use the raycast to check if the player is in a certain position and detect if the objects that the player is
	//can be a door
	//If so we can open the door by pressing the letter E
	public void Update () 
	{
			
				
		   bool sim =true;
			
	
		
		
		
		
		// The ray uses Camera.main, not cam, so the main camera decides which door is targeted.
		Ray ray2=Camera.main.ScreenPointToRay(new Vector3(Screen.width*0.5f,Screen.height*0.5f,0));
		RaycastHit hitInfo = new RaycastHit();
	
	if (Physics.Raycast(ray2, out hitInfo, distPorta))
	if(hitInfo.collider.gameObject.tag =="door")
	
	{
			
				
				if(Input.GetKeyDown(KeyCode.E))
				 {
				    // Only the E press while aimed at a door flips aberta, and it plays abrir or
				    // feichar to match.
				    aberta=!aberta;
				
		
						if(aberta==sim)
						{
						porta.animation.Play("abrir");
						
					}
				        else {
						porta.animation.Play("feichar");
					}
					}
		
		
		// when you are close to the door you have the one "satisfaction"
		if(Vector3.Distance(playerMan.transform.position, target.position) < reachRange)
			{
				
					// Checked only while the ray hits a door. Once set, feito stays true and the E
					// image stays on screen.
					feito=true;
		}
					
			}
	
	}
	// to be able to replicate the image on the screen
	public void OnGUI()
    {
    	bool sim=true;
       if(feito==sim)
        GUI.DrawTexture(new Rect(Screen.width/2-10, Screen.height-Screen.height/2 + 30, 50, 50), butaoE);    
    }
}
