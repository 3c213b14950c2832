/*
 * Escape toggles a flag, and while it is set OnGUI draws a MENU button that loads the "menus"
 * scene.
 */
using UnityEngine;

public class MENUBUTTON : MonoBehaviour
{
    public GUISkin perSkin;
    public bool precionou;

    public void Start()
    {
    }

    public void Update()
    {
    
   
	 if(Input.GetKeyDown(KeyCode.Escape))
       precionou=!precionou;
    }


    public void OnGUI()
    {
    	bool sim=true;
        GUI.skin = perSkin;
           if(precionou==sim)
        if (GUI.Button(new Rect(10, 130, 150, 25), "MENU"))
            Application.LoadLevel("menus");
    }
}
