/*
 * Draws one top-left button with perSkin that loads the "menus" scene. It is captioned "Voltar"
 * when traduzir.@bool is true and "Back" otherwise.
 */
using System;
using UnityEngine;
[Serializable]
public class voltarButton : MonoBehaviour
{
    public GUISkin perSkin;
    
    public new virtual void Start()
    {
    }
    
    public new virtual void Update()
    {
    }
    
    public new virtual void OnGUI()
    {
        // pt is always true, so this test is the same as checking traduzir.@bool directly.
        bool pt = true;
        GUI.skin = perSkin;
        if (traduzir.@bool == pt)
        {
            if (GUI.Button(new Rect(10, 10, 120, 30), "Voltar"))
            {
                Application.LoadLevel("menus");
            }
        }
        else
        {
            if (GUI.Button(new Rect(10, 10, 120, 30), "Back"))
            {
                Application.LoadLevel("menus");
            }
        }
    }
    
    public new virtual void Main()
    {
    }
}
