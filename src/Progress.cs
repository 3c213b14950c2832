/*
 * Draws a horizontal bar whose filled width is size.x times progress clamped to 0..1, so 0.5 fills
 * 30 of 60 pixels. Holding LeftShift lowers progress by 0.004 each frame, so the drain depends on
 * frame rate.
 */
using UnityEngine;

public class Progress : MonoBehaviour
{
    public float progress;
    public Vector2 pos = new Vector2(20, 40);
    public Vector2 size = new Vector2(60, 20);
    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;

 
    public void Start()
    {

    }

  
    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);
        GUI.DrawTexture(new Rect(pos.x, pos.y, size.x * Mathf.Clamp01(progress), size.y), progressBarFull);
        
    }

    public void Update()
    {
    	if(Input.GetKey(KeyCode.LeftShift)) 
    	progress-=0.004f;
    }

}
