/*
 * Draws the main menu with perSkin on every GUI pass: four buttons in a row that load the
 * "carregando", "credits" or "controles" scene, or quit the application. traduzir.@bool picks the
 * labels, English when false and Portuguese when true. Positions and actions are the same in both
 * branches.
 */
using System;
using UnityEngine;
[Serializable]
public class menu : MonoBehaviour
{
    public GUISkin perSkin;
    
    public new virtual void OnGUI()
    {
        GUI.skin = perSkin;
        if (!traduzir.@bool)
        {
            // Each button is 100 by 50 and starts 30 pixels below the vertical middle. For height
            // 720, 720 - 360 = 360, so the top is at 390. The x offsets of -230, -100, +30 and
            // +160 from the centre leave 30-pixel gaps between the buttons.
            if (GUI.Button(new Rect(Screen.width / 2 - 230, Screen.height - Screen.height / 2 + 30, 100, 50), "PLAY"))
            {
                Application.LoadLevel("carregando");
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height - Screen.height / 2 + 30, 100, 50), "CREDITS"))
            {
                Application.LoadLevel("credits");
            }
            if (GUI.Button(new Rect(Screen.width / 2 + 30, Screen.height - Screen.height / 2 + 30, 100, 50), "CONTROLS"))
            {
                Application.LoadLevel("controles");
            }
            if (GUI.Button(new Rect(Screen.width / 2 + 160, Screen.height - Screen.height / 2 + 30, 100, 50), "QUIT"))
            {
                Application.Quit();
            }
        }
        else
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 230, Screen.height - Screen.height / 2 + 30, 100, 50), "JOGAR"))
            {
                Application.LoadLevel("carregando");
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height - Screen.height / 2 + 30, 100, 50), "CREDITOS"))
            {
                Application.LoadLevel("credits");
            }
            if (GUI.Button(new Rect(Screen.width / 2 + 30, Screen.height - Screen.height / 2 + 30, 100, 50), "CONTROLES"))
            {
                Application.LoadLevel("controles");
            }
            if (GUI.Button(new Rect(Screen.width / 2 + 160, Screen.height - Screen.height / 2 + 30, 100, 50), "SAIR"))
            {
                Application.Quit();
            }
        }
    }
    
    public new virtual void Main()
    {
    }
}
