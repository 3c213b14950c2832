/*
 * Disables tiroJs and hides armaAtiv at start. On the first frame playerMan is within reachRange
 * of target, it plays pegarSom, shows armaAtiv and enables tiroJs. The object then destroys itself
 * half a second later.
 */
using System;
using UnityEngine;
[Serializable]
public class pegararma : MonoBehaviour
{
    public Transform target;
    public Transform playerMan;
    public AudioClip pegarSom;
    public int hit;
    public Camera cam;
    public float reachRange;
    public float tempo;
    public GameObject armaAtiv;
    public Tiro tiroJs;
    
    public new virtual void Start()
    {
        tiroJs.enabled = false;
        armaAtiv.active = false;
        // -1 marks the item as not yet collected; Update advances tempo only once it is 0 or more.
        tempo = -1;
    }
    
    public new virtual void Update()
    {
        if (tempo >= 0)
        {
            tempo += Time.deltaTime;
        }
        if (tempo > 0.5f)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        if (Vector3.Distance(playerMan.transform.position, target.position) < reachRange)
        {
            hit++;
            if (hit == 1)
            {
                tempo = 0;
                GetComponent<AudioSource>().PlayOneShot(pegarSom);
                armaAtiv.active = true;
                tiroJs.enabled = true;
            }
        }
    }
    
    public new virtual void Main()
    {
    }
}
