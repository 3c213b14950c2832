/*
 * Each trigger entry by an object tagged "dano" takes 2 from health. Starting at 10, five such
 * hits reach 0, and nothing stops it from going lower.
 */
using UnityEngine;

public class dano : MonoBehaviour {

	public int health=10;

	public void Start () {
	
	}
	

	public void Update () {
	
	}
	
	 public void OnTriggerEnter(Collider other) {
       
        if(other.gameObject.tag =="dano")
        
        health-=2;  
        	}

}
