/*
 * Lets the player place a camera here by holding E. The prompt and progress bar show only when the
 * player is within 1 unit of target and colocar is still true. When progress reaches 1, one
 * cameraP copy is spawned, objetivos.QTD goes up and this object turns blue.
 */
using UnityEngine;

[System.Serializable]
public class ColocarCamera : MonoBehaviour {
	
	public Transform player;
	public Transform target;
	public Transform instanciar;
	
	public GameObject cameraP;
	public int hit;	
	
	public bool colocar = true;

	public Texture2D butaoE;
	public bool aparecer;
	
	public float progress;
	public Vector2 pos = new Vector2(20,40);
	public Vector2 size = new Vector2(60,20);
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		bool t = true;
		if(aparecer==t && Input.GetKey(KeyCode.E))
			{
			 // The step is per frame, not per second, so filling the bar always takes 100 frames
			 // of holding E, whatever the frame rate.
			 progress += 0.01f;
			}
		if (!(progress<1)) {progress=1;}
		
		if (progress==1)
		{
			
			// hit keeps climbing on every frame after completion, and only the value 1 spawns, so
			// exactly one copy appears.
			hit++;
			if(hit==1)
			{
			Instantiate(cameraP, transform.position, transform.rotation);
			objetivos.QTD++;
			}
			transform.renderer.material.color = Color.blue;
			// Clearing colocar stops aparecer from being set again, so the prompt and bar
			// disappear for good.
			colocar = false;
		}
		
		if(Vector3.Distance(player.position, target.position) < 1) 
		{	
			if(colocar == t) { aparecer = true; }
		}
		else
		{
			aparecer = false;	
		}
		
	}
	
	public virtual void OnGUI (){
		bool t = true;
		if (aparecer == t)
		 {
		 	GUI.DrawTexture(new Rect((Screen.width/2)-10,(Screen.height/2),32,32), butaoE);
		 	GUI.DrawTexture(new Rect(Screen.width/2 + pos.x, Screen.height/2 + pos.y, size.x, size.y), progressBarEmpty);
			GUI.DrawTexture(new Rect(Screen.width/2 + pos.x, Screen.height/2 + pos.y, size.x * Mathf.Clamp01(progress), size.y), progressBarFull);
		 }
	}
}
