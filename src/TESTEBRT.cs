using UnityEngine;

public class TESTEBRT : MonoBehaviour {

	public float tempo;

	// Use this for initialization
	public void Start () {
		 tempo=0;
	}
	
	// Update is called once per frame
	public void Update () {
		 if(tempo>=0)
		tempo+=Time.deltaTime;
		
		// Goes back to the menus scene 5 seconds after this one starts.
		if(tempo>5)
		Application.LoadLevel("menus");
	
	}
}
