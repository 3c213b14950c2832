/*
 * When playerMan first comes within reachRange of target, this plays pegarSom, sets tiroJS.poderA
 * and adds 5 to tiroJS.qtsR. tempo stays at -1 until that pickup, then counts seconds, and the
 * object destroys itself after 0.3.
 */
using System;
using UnityEngine;
[Serializable]
public class municao : MonoBehaviour
{
    public Transform target;
    public Transform playerMan;
    public AudioClip pegarSom;
    public int hit;
    public Tiro tiroJS;
    public Camera cam;
    public float reachRange;
    public float tempo;
    
    public new virtual void Start()
    {
        tempo = -1;
    }
    
    public new virtual void Update()
    {
        if (tempo >= 0)
        {
            tempo += Time.deltaTime;
        }
        if (tempo > 0.3f)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        if (Vector3.Distance(playerMan.transform.position, target.position) < reachRange)
        {
            hit++;
            // hit keeps rising on every frame in range, so only the first of those frames grants
            // the ammo.
            if (hit == 1)
            {
                tempo = 0;
                GetComponent<AudioSource>().PlayOneShot(pegarSom);
                tiroJS.poderA = true;
                tiroJS.qtsR = tiroJS.qtsR + 5;
            }
        }
    }
    
    public new virtual void Main()
    {
    }
}
