/*
 * Shows bCtrl at the screen centre for 2 seconds the first time anything enters this trigger. The
 * hit counter keeps later entries from showing it again.
 */
using UnityEngine;

public class TriggerHint : MonoBehaviour
{
    public Texture2D bCtrl;
	public int hit;
	public bool apareceu;


	public float tempo;
    
	public void Start()
    {
    // -1 marks the timer as idle, and Update only counts while it is 0 or more.
    tempo=-1;
    }

	public void Update()
    {
  
      
	  if(tempo>=0)
		tempo+=Time.deltaTime;
		
		// After 2 seconds the hint hides and the timer returns to idle.
		if(tempo>2)
		{
		apareceu=false;
		tempo=-1;
			
		}  
    
	}

	public void OnTriggerEnter(Collider other) {
       
        if(other.gameObject)
        {
        	hit++;
        	if(hit==1)
        	{
        	tempo=0;
        	apareceu=true;
        	}
        	
        	
        	}
        	}


   	public void OnGUI()
    {
    
    bool sim=true;
     
		if(apareceu==sim)
        GUI.DrawTexture(new Rect(Screen.width/2-22, Screen.height-Screen.height/2 + 30, 50, 50), bCtrl);    
    }
}
