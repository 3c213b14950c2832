/*
 * Draws a health bar from progress (0 to 1) and runs the death sequence. Below 0.5 and 0.3, motion
 * blur rises to 0.2, then 0.5. Below 0.02, mostrar starts the death: the "morreu" camera animation
 * plays once and tempo feeds the vignette blur. Past 8, the "morreu" level loads.
 */
using UnityEngine;

[System.Serializable]
public class HealthMy : MonoBehaviour {
	
	public float progress = 1;
	public Vector2 pos = new Vector2(20,40);
	public Vector2 size = new Vector2(60,20);
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public GUISkin perSkin;
	public float tempo;
	public Vignetting vignette;
	public MotionBlur motionBlur;
	public Transform camer;
	public bool mostrar;
	public int hit;
	// Use this for initialization
	public virtual void Start () {
		tempo = -1;
		motionBlur.blurAmount = 0;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		bool t = true;
		if(!(progress >= 0.5f)) { motionBlur.blurAmount = 0.2f; }
		if(!(progress >= 0.3f)) { motionBlur.blurAmount = 0.5f; }
		
		if(!(progress>= 0.02f))
		{
		 this.hit++;
		 this.mostrar = true;
		}
		
		// Before death, tempo stays -1, and that value is written here every frame.
		vignette.blur=tempo;
		
		if(mostrar==t) {
		if (this.hit == 1)
			{
			camer.animation.Play("morreu");
			}
		
		// Starting from -1 at 3 per second, tempo passes 8 after 3 seconds.
		tempo+= Time.deltaTime*3;}
		
		if(!(tempo<=8)) { Application.LoadLevel("morreu");}
	}
	
	public virtual void OnGUI () {
		GUI.skin = perSkin;
		GUI.DrawTexture(new Rect(pos.x,pos.y,size.x,size.y), progressBarEmpty);
		GUI.DrawTexture(new Rect(pos.x,pos.y,size.x * Mathf.Clamp01(progress),size.y),progressBarFull);
		
		// traduzir.@bool picks the label language: HEALTH when false, VIDA when true.
		if(!traduzir.@bool) { GUI.Label(new Rect(pos.x,pos.y,size.x,size.y), "HEALTH"); }
		else { GUI.Label(new Rect(pos.x,pos.y,size.x,size.y), "VIDA"); }
		
	}
}
