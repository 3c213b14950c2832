/*
 * Menu text button: hovering turns texto red, leaving turns it white, and clicking turns it blue
 * and loads the "menus" scene. Every frame it also frees and shows the cursor and resets
 * objetivos.QTD to 0.
 */
using UnityEngine;

[System.Serializable]
public class MenuHoverButton : MonoBehaviour {

	public GameObject texto;
	
	// Use this for initialization
	public virtual void Start () {
		Screen.lockCursor = false;
		Screen.showCursor = true;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Screen.lockCursor = false;
		Screen.showCursor = true;
		objetivos.QTD = 0;
	}
	
	public virtual void OnMouseOver () {
		texto.renderer.material.color = Color.red;
	}
	
	public virtual void OnMouseDown () {
		texto.renderer.material.color = Color.blue;
		Application.LoadLevel ("menus");
	}
	
	public virtual void OnMouseExit () {
		texto.renderer.material.color = Color.white;
	}
}
