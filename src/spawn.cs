using System;
using UnityEngine;
[Serializable]
public class spawn : MonoBehaviour
{
    public Transform[] spawns;
    
    public new virtual void Start()
    {
        // Each check draws a fresh value, so neither, one or both moves can happen, and the second
        // wins when both do.
        if (UnityEngine.Random.value < 0.5f)
        {
            transform.position = spawns[0].position;
        }
        if (UnityEngine.Random.value > 0.5f)
        {
            transform.position = spawns[1].position;
        }
    }
    
    public new virtual void Update()
    {
    }
    
    public new virtual void Main()
    {
    }
}
