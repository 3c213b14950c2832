using UnityEngine;

public class enemyScript : MonoBehaviour {
	public bool perseguir;						//to know when can attack
	
	public Transform target;					//the position
	
	public Vector3 dist;						//the distance to the player
	
	public float speed=3.5f;					//How Fast He Will walk or run to the player
	
	public Vector3 posPlayer;					//Position of the player
	
	public Quaternion olhar;					//to look
	
	public float velRot;						//The turn speed
	
	public ScreenOverlay Overlay;				//The screen effect
	
	public HealthMy health;						//the life of the character
	
	public float dano;							//the damage

	
	public void Start () 
	{
		Overlay.enabled=false;
	}
	
	public void Update () 

	{
	bool sim= true;
	//	This piece of script does that always see the player, or in this case the bars ...;)
	var angles = olhar.eulerAngles.y-180;
	var ver = this.transform.root.eulerAngles;
ver.y=angles;
this.transform.root.eulerAngles=ver;
// olhar uses last frame's dist, so the facing lags the player by one frame.
olhar=Quaternion.LookRotation(dist);
// This needs an object named PlayerPrincipal and searches for it every frame.
posPlayer= GameObject.Find("PlayerPrincipal").transform.position;
dist=this.transform.position-posPlayer;

//is made if the enemy is in a certain distance from the player, he will attack and will cause damage
if(perseguir==sim)
{
		// Bands: under 2 it stands, from 2 up to 20 it walks, and from 20 on it idles.
		if(Vector3.Distance(target.position, this.transform.position) <= 2)
	{}		
	
		else if(Vector3.Distance(target.position, this.transform.position) >= 20)
	{}
	
	else
	{
	var angles2 = olhar.eulerAngles.y-180;
	var ver2 = this.transform.root.eulerAngles;
ver2.y=angles2;
this.transform.root.eulerAngles=ver2;
		transform.Translate(Vector3.forward *speed* Time.deltaTime);
		animation.Play("walk");
		Overlay.enabled=false;
		}	
	if(Vector3.Distance(target.position, this.transform.position) < 2)
	{
		animation.Play("attack");
		// The damage is per second, scaled by frame time, and the Overlay stays on only while in
		// reach.
		health.progress-=dano*Time.deltaTime;
		Overlay.enabled=true;
		} 
		
		else if(Vector3.Distance(target.position, this.transform.position) <= 20)
	{}
	
	else
		{animation.Play("idle");
		Overlay.enabled=false;
		}
}
	if(objetivos.QTD==6)
		speed=4;
}
}
