/*
 * Every GUI pass draws recImage as a label from the top-left corner, in a box one and a half
 * screens wide and half a screen tall.
 */
using System;
using UnityEngine;
[Serializable]
public class RecordingOverlay : MonoBehaviour
{
    public Texture2D recImage;
    
    public new virtual void Start()
    {
    }
    
    public new virtual void Update()
    {
    }
    
    public new virtual void OnGUI()
    {
        GUI.Label(new Rect(0, 0, Screen.width + Screen.width / 2, Screen.height / 2), recImage);
    }
    
    public new virtual void Main()
    {
    }
}
