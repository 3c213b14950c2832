/*
 * While the left mouse button is held, plays the "atk" animation on taco every frame.
 */
using UnityEngine;

public class MeleeAttack : MonoBehaviour {

public Transform taco;


	public void Start () {
	
	}
	
	
	public void Update () {
	
		if(Input.GetMouseButton(0))
			taco.animation.Play("atk");
		
	}
}
