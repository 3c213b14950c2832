using UnityEngine;

/// <summary>
/// Flashlight test menu; lanterna is static so the choice outlives this object and scene loads,
/// starting at 0 until a button is pressed.
/// </summary>
[System.Serializable]
public class escolherLanterna : MonoBehaviour
{
	//FLASHLIGHTS CODE
	[System.NonSerialized]
	public static int lanterna;
	/// <summary>
	/// Inspector mirror of the static lanterna, refreshed every frame; writing to it has no effect
	/// because Update overwrites it from lanterna.
	/// </summary>
	public int lanternaMostrar; //MOSTRA FLASHLIGHT

	void Start()
	{
		//NOTHING
	}

	void Update()
	{
		//AQUI É MOSTRADO NO PAINEL INFERIOR
		//FOI UTILIZADO ESSA VARIÁVEL PORQUE STATIC NÃO PODE SER MOSTRADO NO UNITY
		lanternaMostrar = lanterna;
	}

	//CLASSE DE LANTERNAS1
	void OnGUI()
	{
		//MUDAR A LANTERNA ALTERANDO A VARIÁVEL LANTERNA
		if (GUI.Button(new Rect(300,10,140,20), "Lanterna 1"))
    		lanterna = 1;
    	//MUDAR A LANTERNA ALTERANDO A VARIÁVEL LANTERNA
    	if (GUI.Button(new Rect(300,35,140,20), "Lanterna 2"))
    		lanterna = 2;
    	//MUDAR A LANTERNA ALTERANDO A VARIÁVEL LANTERNA
    	if (GUI.Button(new Rect(300,60,140,20), "Lanterna 3"))
    		lanterna = 3;
    	//TROCAR O MUNDO PARA SLA
    	if (GUI.Button(new Rect(300,85,140,20), "SLA"))
    		Application.LoadLevel("sla");
	}
}
