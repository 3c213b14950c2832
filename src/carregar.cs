/*
 * Loads the scene with index level once 10 seconds have passed. Each frame it uses texE as the
 * overlay texture while traduzir.@bool is false.
 */
using UnityEngine;

public class carregar : MonoBehaviour
{
   public int level;
		public float tempo;
		public ScreenOverlay scr;
		public Texture2D texE;


   
    public void Start()
    {
   
    }

   public void Update()
    {
    tempo+=Time.deltaTime;
    if(tempo>10)
    Application.LoadLevel(level);
    
    if(!traduzir.@bool)
    scr.texture=texE;
    
    }
    }
