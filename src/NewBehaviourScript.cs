using UnityEngine;

/// <summary>
/// Empty template; Unity still calls its empty Start and Update.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
