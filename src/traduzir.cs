/*
 * Holds the shared language flag @bool and volume vol as statics, and draws a language toggle
 * button and a volume slider. Update applies vol to AudioListener.volume and sets the button
 * caption ling to "PORTUGUES" while @bool is true and "ENGLISH" otherwise.
 */
using System;
using UnityEngine;
[Serializable]
public class traduzir : MonoBehaviour
{
    public GUISkin perSkin;
    [NonSerialized]
    public static float vol = 0.5f;
    [NonSerialized]
    public static bool @bool = true;
    [NonSerialized]
    public static int hit;
    [NonSerialized]
    public static string ling;
    
    public new virtual void Start()
    {
    }
    
    public new virtual void Update()
    {
        bool pt = true;
        AudioListener.volume = vol;
        if (@bool == pt)
        {
            ling = "PORTUGUES";
        }
        else
        {
            ling = "ENGLISH";
        }
    }
    
    public new virtual void OnGUI()
    {
        GUI.skin = perSkin;
        GUI.Label(new Rect(5, 12, 150, 30), "Language");
        if (GUI.Button(new Rect(120, 10, 150, 30), ling))
        {
            @bool = !@bool;
            hit++;
        }
        // The slider keeps vol between 0 and 1. As statics, vol and @bool keep their values across
        // scene loads.
        vol = GUI.HorizontalSlider(new Rect(Screen.width / 2 - 50, 10, 100, 30), vol, 0, 1.0f);
        GUI.Label(new Rect(Screen.width / 2 - 30, 14, 60, 25), "VOLUME");
    }
    
    public new virtual void Main()
    {
    }
}
