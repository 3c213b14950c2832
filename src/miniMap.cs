/*
 * Every GUI pass draws BlipTex as a small marker where this object's camera sees Player, placed
 * inside the camera's screen rectangle.
 */
using System;
using UnityEngine;
[Serializable]
public class miniMap : MonoBehaviour
{
    public Texture2D BlipTex;
    public GameObject Player;
    
    public new virtual void Update()
    {
    }
    
    public new virtual void OnGUI()
    {
        Vector3 P = camera.WorldToViewportPoint(Player.transform.position);
        // Viewport y is flipped because GUI coordinates grow downward from the top of the screen.
        GUI.DrawTexture(new Rect(Screen.width * (camera.rect.x + P.x * camera.rect.width) - 5.5f, Screen.height * (1 - (camera.rect.y + P.y * camera.rect.height)), 6, 6), BlipTex);
    }
    
    public new virtual void Main()
    {
    }
}
