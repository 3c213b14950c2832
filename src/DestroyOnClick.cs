using UnityEngine;

/// <summary>
/// OnMouseDown needs a collider, and a click removes the whole GameObject.
/// </summary>
public class DestroyOnClick : MonoBehaviour {

	public void Start () {
	}

	public void Update () {
	}

	//we check if the object is pressed by the mouse, if the object is pressed we destroy it
	public void OnMouseDown()
		{
			Destroy (gameObject);
			}
}
