using UnityEngine;

public class Puzzle : MonoBehaviour {

	public string stringToEdit;				//The code that is typed
	public string senha;					//The code password
	public GUISkin perSkin;					//more about style

	//start script here
	public void Start () {
	
	}

	public void Update () {
		// These checks run every frame, so each log repeats while the text stays the same.
		if(stringToEdit==senha)
			Debug.Log("uhol senha correta");
		// The whole string is compared, so the hints fire only for single-character entries or an
		// empty field.
		if(stringToEdit=="4")
			Debug.Log("Bom Começo");
		else if(stringToEdit=="3"||stringToEdit=="2"||stringToEdit=="1")
			Debug.Log("Já erro");
		else if(stringToEdit=="")
			Debug.Log("..");
	}

	//the OnGui is the buttons and text area that we use to write the password
	public void OnGUI() {
		GUI.skin = perSkin;						//use the skin
		
		// The 4 limits typing into the area only; the buttons below append to the same string.
		stringToEdit=GUI.TextArea(new Rect(10,45,150,22),stringToEdit,4);
		if (GUI.Button(new Rect(10, 10, 30, 30), "1"))
			stringToEdit+="1";
		if (GUI.Button(new Rect(50, 10, 30, 30), "2"))
			stringToEdit+="2";
		if (GUI.Button(new Rect(90, 10, 30, 30), "3"))
			stringToEdit+="3";
		if (GUI.Button(new Rect(130, 10, 30, 30), "4"))
			stringToEdit+="4";}
	}
