/*
 * On left-button release, a screen-centre ray hitting a "door"-tagged collider within distPorta
 * toggles aberta and plays the matching animation.
 */
using UnityEngine;

public class door : MonoBehaviour {
	
	public GameObject portas;
	public GameObject portas2;
	public GameObject portas3;
	public float distPorta;
	public bool aberta;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		bool y = true;
		if(Input.GetMouseButtonUp(0)== true)
		{
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0));
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast (ray, out hit, distPorta) == true) 
			{
				if (hit.collider.gameObject.tag == "door") 
				{
					// Flipped first, so starting false, one hit plays "abrir" on all three objects
					// and the next plays "feichar" on portas alone.
					aberta = !aberta;
					if(aberta == y)
					{
						
						portas.animation.Play("abrir");
						portas2.animation.Play("abrir");
						portas3.animation.Play("abrir");
						
					}
					else 
					{
						portas.animation.Play("feichar");
					}

				}
			}
		}
		
	}
}
