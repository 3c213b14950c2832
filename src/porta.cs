using UnityEngine;

[System.Serializable]
public class porta : MonoBehaviour {
	//DECLARAÇÃO DE VARIAVEIS
	public Transform player;
	public Texture2D butao;
	public bool aparecer = false;

	// Use this for initialization
	void Start () {
		//SEM CÓDIGO
	}

	// Update is called once per frame
	void Update () {
		//INICIO DA CONDIÇÃO E MUDANÇA DE TEXTURA
		bool VER = true;
		if (Vector3.Distance(player.position, transform.position)<1){
			// The prompt and the E key work only within one unit of the door and with exactly six
			// objectives; a count past six never opens it.
			if (objetivos.QTD == 6) aparecer = true;
			else aparecer = false;
			if (aparecer == VER) {
				if ( objetivos.QTD == 6 && Input.GetKeyDown(KeyCode.E)){
					//TROCAR A FASE PARA CONSEGUIU
					Application.LoadLevel("conseguiu");
				}
			}
		}
		else aparecer = false;
	}

	void OnGUI(){
		//TEXTURA SENDO MOSTRADA NA TELA
		bool VER = true;
		if (aparecer == VER) GUI.DrawTexture (new Rect (Screen.width/2-15,Screen.height/2,32,32), butao);
	}
}
