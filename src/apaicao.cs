/*
 * Each trigger entry restarts a 4 second timer and, with a 50% chance, shows aparecer and plays
 * som if somA is set. Update hides aparecer when the timer passes 4.
 */
using UnityEngine;
	
public class apaicao : MonoBehaviour {



    public Transform aparecer;
	public AudioClip som;
	public bool somA;
	public float tempo;



	// Use this for initialization
	public void Start () {
	
       aparecer.active=false;
       tempo=-1;
	}
	
	// Update is called once per frame
	public void Update () {
		
	if(tempo>=0)
		tempo+=Time.deltaTime;
		
				if(tempo>4)
		{
			aparecer.active=false;
			tempo=-1;
			
		}
		
	}
	
	public void OnTriggerEnter () {
	// The timer restarts even when the random check fails, so a hidden object stays hidden.
	tempo=0;
		if(Random.value> 0.5f)
		{
			aparecer.active=true;
	
if(somA)
{
		audio.clip = som;
			audio.Play();
		}}
		}
		
	

}
