using UnityEngine;

[System.Serializable]
public class DestroyBala : MonoBehaviour {
	
	public dano inimigo;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnCollisionEnter (Collision other) {
		var valor0 = other.gameObject;
		// Destroy takes effect after this frame, so the tag check below still runs.
		if ((bool)valor0) { Destroy(this.gameObject); }
		if (other.gameObject.tag == "box")
			{
				// Each hit on a "box" object takes 2 health from inimigo.
				inimigo.health = inimigo.health - 2;
				Destroy(this.gameObject);
			}
	}
}
