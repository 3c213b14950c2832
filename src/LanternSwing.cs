using UnityEngine;

[System.Serializable]
public class LanternSwing : MonoBehaviour {

	public Transform lanterna;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Any nonzero movement axis, in either direction, plays the "balanco" clip.
		if (Input.GetAxis("Vertical")!=0 || Input.GetAxis("Horizontal")!=0)
		{
			lanterna.animation.Play("balanco");
		}
	
	}
}
