/*
 * Counts trigger entries and plays som on this object's AudioSource when the count reaches exactly
 * hitParaTocar. Later entries go past that value and never replay it.
 */
using System;
using UnityEngine;
[Serializable]
public class somS : MonoBehaviour
{
    public AudioClip som;
    public int hit;
    public int hitParaTocar;
    
    public new virtual void Start()
    {
    }
    
    public new virtual void Update()
    {
    }
    
    public new virtual void OnTriggerEnter(Collider other)
    {
        hit++;
        if (hit == hitParaTocar)
        {
            GetComponent<AudioSource>().clip = som;
            GetComponent<AudioSource>().Play();
        }
    }
    
    public new virtual void Main()
    {
    }
}
