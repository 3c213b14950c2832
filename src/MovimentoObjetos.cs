using UnityEngine;

[System.Serializable]
public class MovimentoObjetos : MonoBehaviour {

	public Transform mover;
	public float velocidade;
	public int hit, hitPA;
	public AudioClip som;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// The counter rises on every trigger entry, and the launch fires only on entry number hitPA.
	/// If hitPA is zero or less, it never fires.
	/// </summary>
	public virtual void OnTriggerEnter (Collider other) {
		hit++;
		
		if(hit==hitPA) {
			audio.clip = som;
			audio.Play();
			// This launches mover along its own up axis, not world up.
			mover.rigidbody.velocity = mover.transform.up*velocidade;
		}
	}
}
