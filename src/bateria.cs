/*
 * Shows a charge bar driven by tempo. While nVision is enabled the charge is held at full, and
 * otherwise it falls by deltaTime/150, so a full bar empties in about 150 seconds.
 */
using UnityEngine;

public class bateria : MonoBehaviour
{
    public float progress;
    public Vector2 pos = new Vector2(20, 40);
    public Vector2 size = new Vector2(60, 20);
    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;
    public float tempo;
    public GrayscaleEffect nVision;

    // Use this for initialization
    public void Start()
    {
		// Starts at -1, which Clamp01 draws as an empty bar until nVision is first enabled.
		tempo=-1;
    }

    // Update is called once per frame
    public void Update()
    {
    bool sim =true;
    
    	if(nVision.enabled==sim)
    	tempo=1;
    
    	// This runs after the refill, so even while nVision is on the value sits just under 1.
    	if(tempo>0)
    	tempo-=Time.deltaTime/150;
    	
    	progress=tempo;
    
    
    }

    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);
        GUI.DrawTexture(new Rect(pos.x, pos.y, size.x * Mathf.Clamp01(progress), size.y), progressBarFull);
    }
}
