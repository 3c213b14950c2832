/*
 * Each frame casts a ray from CameraMira's screen centre. If it hits an object tagged "lanterna"
 * within 2 units while E is held, lanterna is made active and LanternaD inactive, and
 * PorLanternaNaMochila plays on this object's AudioSource.
 */
using System;
using UnityEngine;
[Serializable]
public class LanternPickup : MonoBehaviour
{
    public Camera CameraMira;
    public AudioClip PorLanternaNaMochila;
    public Transform lanterna;
    public Transform LanternaD;
    
    public new virtual void Start()
    {
    }
    
    public new virtual void Update()
    {
        Ray ray = new Ray();
        ray = CameraMira.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
        RaycastHit hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit, 2) && hit.collider.gameObject.tag == "lanterna" && Input.GetKey("e"))
        {
            lanterna.active = true;
            LanternaD.active = false;
            GetComponent<AudioSource>().clip = PorLanternaNaMochila;
            GetComponent<AudioSource>().Play();
        }
    }
    
    public new virtual void Main()
    {
    }
}
