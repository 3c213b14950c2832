/*
 * Runs a battery-limited flashlight on this object's Light. A weighted timer drains one battery
 * unit every 6 seconds, with the rate set by the flashlight chosen in escolherLanterna.lanterna. F
 * toggles the light while battery remains, and an empty battery forces it off. Escape toggles the
 * cursor for a menu, and OnGUI prints the remaining charge in English or Portuguese depending on
 * traduzir.@bool.
 */
using UnityEngine;

public class LigarDes : MonoBehaviour
{
    public GUISkin perSkin;
    public bool ligar;
    public bool menu;
	public float tempo;
	public bool tempop;
	/// <summary>
	/// Remaining battery units; at 0 the light is forced off and F no longer toggles it.
	/// </summary>
	public int retirarB=100;
	public AudioClip somDL;

	//inicializa o que tá aqui
   public void Start()
    {
    	tempo=0;
        ligar = true;
        Screen.lockCursor = true;
        
    }

//tudo se refere a lanterna que é usada em várias outras scripts que avisam como vai se comportar
    public void Update()
    {
    
	bool sim=true;
	//inicializa variáveis
	
	if(tempo>=0){
		// Flashlight 1 adds another full deltaTime, 2 adds half, 3 adds double, so the timer runs
		// 2x, 1.5x or 3x real time; with flashlight 3 a unit drains every 2 seconds.
		tempo+=Time.deltaTime;
	
		if(escolherLanterna.lanterna==1)
     tempo+=Time.deltaTime;
        if(escolherLanterna.lanterna==2)
     tempo+=Time.deltaTime/2;
     if(escolherLanterna.lanterna==3)
     tempo+=Time.deltaTime*2;
		
	
	}
	if(tempo>6)
			{retirarB--;
			tempo=0;}
	if(retirarB==0)
	Debug.Log("acabou");
	
	// Toggling is only read while charge remains, so an empty battery cannot be switched back on.
	if(retirarB>0)
	if(Input.GetKeyDown(KeyCode.F))
	{
			audio.clip = somDL;
			audio.Play();
			ligar=!ligar;}
		
	if (ligar==sim)
	
			{
				
	
       
        // 1.5 is the base brightness, and the checks below override it for flashlights 1, 2 and 3.
        light.intensity = 1.5f;
        	if(escolherLanterna.lanterna==1)
       	 
        light.intensity = 2;
        	if(escolherLanterna.lanterna==2)
        
        light.intensity = 0.3f;
        	if(escolherLanterna.lanterna==3)
        light.intensity = 4;
        }
        
         else
        {

        	// While off, tempo is put back to 0 or -1 every frame, so it never passes 6 and no
        	// battery drains.
        	tempop=tempo==0;
        	if(tempop==sim)
        	tempo=-1;
        	else
        	tempo=0;
       	 	light.intensity = 0;
       	 	
       	 		if(escolherLanterna.lanterna==1)
        light.intensity = 0;
        	if(escolherLanterna.lanterna==2)
        light.intensity = 0;
        	if(escolherLanterna.lanterna==3)
        light.intensity = 0;
        }
        
        

        // Placed after the toggle so an emptied battery overrides an F press in the same frame.
        if(retirarB==0)
        ligar=false;

        
	 if(Input.GetKeyDown(KeyCode.Escape))
        {
        	menu=!menu;
        	if(menu==sim)
        	{
        		Screen.lockCursor = false;
        		Screen.showCursor = true;
        	}
        	else
        	{
        		Screen.lockCursor = true;
        		Screen.showCursor = false;
        	}
        }
    }
    
    //imprime na tela se está lá e desenha o resto
    public void OnGUI()
    {
        GUI.skin = perSkin;
        // false selects English and true selects Portuguese.
        if(traduzir.@bool==false)
        GUI.Box(new Rect(10, 50, 150, 25), "BATTERY: "+retirarB);
        else
        GUI.Box(new Rect(10, 50, 150, 25), "BATERIA: "+retirarB);
        
    }
}
