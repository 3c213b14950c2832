using UnityEngine;

[System.Serializable]
public class Credits : MonoBehaviour {

	public Texture2D credTexture;
	

	// Use this for initialization
	public virtual void Start () {
	}
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void OnGUI () {
		// This centres the 750x400 texture. For example, at 1280x720 the rect starts at (265,
		// 160).
		GUI.Label(new Rect(Screen.width/2-375, Screen.height-(Screen.height/2)-200, 750, 400), credTexture);
	}
}
