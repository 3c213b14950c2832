/*
 * While the left mouse button is held, casts a ray from the screen centre through the main camera.
 * A hit within distancia on an object tagged "pegar" makes lanternaPegar inactive and sets
 * lanternaPegou.
 */
using System;
using UnityEngine;
[Serializable]
public class LanternGrabber : MonoBehaviour
{
    public Transform lanternaPegar;
    public bool lanternaPegou;
    public float distancia = 3;
    
    public new virtual void Start()
    {
        lanternaPegar.active = true;
    }
    
    public new virtual void Update()
    {
        if (Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0));
            RaycastHit hit = new RaycastHit();
            // && short-circuits, so the tag is read only after the raycast has hit something.
            if (Physics.Raycast(ray, out hit, distancia) && hit.collider.gameObject.tag == "pegar")
            {
                lanternaPegar.active = false;
                lanternaPegou = true;
            }
        }
    }
    
    public new virtual void Main()
    {
    }
}
