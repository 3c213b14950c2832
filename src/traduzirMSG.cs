using UnityEngine;

[System.Serializable]
public class traduzirMSG : MonoBehaviour {
	//CODIGO PARA TRADUZIR MSG
	public TextMesh texto; //TRAZ O OBJETO TEXTO CRIADO PELO UNITY
	public string mensagem; //MENSAGEM PRINCIPAL
	public string mensagemEng; //MENSAGEM INGLES

	// Use this for initialization
	void Start () {
		//NOTHING
	}

	// Update is called once per frame
	void Update () {
		// When traduzir.@bool is false the English text is shown; it is checked every frame, so
		// switching language updates text at once.
		if (!traduzir.@bool) //VERIFICA BOOLEIANA DA OPÇÃO
			texto.text = mensagemEng; //MUDA TEXTO PARA INGLÊS
		else
			texto.text = mensagem; //MUDA TEXTO PARA PORTUGUÊS
	}
}
