/*
 * Collects papers by clicking. When the left mouse button is released, a ray from the screen
 * centre reaches out distanciadopapel units. A hit object tagged "papel" is destroyed and counted
 * in the static papels, which all instances share.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class CollectPapers : MonoBehaviour {
	
	[System.NonSerialized]
	public static int papels;
	
	public int papelsparaganhar = 8;
	
	public float distanciadopapel = 2.5f;
	
	public GUISkin perSkin;
	
	// Use this for initialization
	public virtual void Start () {
	
		Screen.lockCursor = true;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if(Input.GetMouseButtonUp(0)) {
		
			Ray Des = Camera.main.ScreenPointToRay(new Vector3((0.5f*Screen.width),(0.5f*Screen.height),0));
		
			RaycastHit info = new RaycastHit();
		
			if(Physics.Raycast(Des,out info,distanciadopapel)) {
			
				if(info.collider.gameObject.tag=="papel") {
				
					Destroy(info.collider.gameObject);
					papels++;
				
				}
			
			}
			
		}
	
	}
}
