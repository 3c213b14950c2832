using UnityEngine;

[System.Serializable]
public class Escape : MonoBehaviour {

	public int hitTecla;
	public int hitPrender;
	
	public bool aparecer;
	public float tempo;
	
	public Camera cameraP;
	
	public FPSInputController personagem;
	public CharacterMotor personagemC;
	
	// Use this for initialization
	public virtual void Start () {
		personagem.enabled=true;
		personagemC.enabled=true;
		cameraP.enabled=true;
		// A negative tempo means the trap timer is stopped.
		tempo = -1;

	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetKeyDown(KeyCode.Q))
		{
			hitTecla++;
			// Control comes back only on exactly the 20th Q press since the catch, and the timer stops.
			if(hitTecla==20) {
				personagem.enabled=true;
				cameraP.enabled=true;
				personagemC.enabled=true;
			
				aparecer=false;
				
				tempo=-1;
			}
		}
		
		if (!(tempo<0)) {tempo +=Time.deltaTime;}
		
		// If not freed within 20 seconds of being caught, the game reloads scene 0.
		if (!(tempo<=20)) {Application.LoadLevel(0);}
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		var valor0 = other.gameObject;
		if ((bool)valor0) { hitPrender++;
		// Only the first trigger entry traps the player. Later entries just raise the counter.
		if(hitPrender==1) {
			tempo=0;
			hitTecla=0;
			personagem.enabled=false;
			cameraP.enabled=false;
			personagemC.enabled=false;
			aparecer=true;
		}
		
		}
	}
	public virtual void OnGUI () {
		bool t = true;
		if (aparecer == t) 
			{
				GUI.Label (new Rect (10, 10, 150, 20), "(Q)20x = " + hitTecla + "x");
			}
	}
}
