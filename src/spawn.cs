using System;
using UnityEngine;
[Serializable]
public class spawn : MonoBehaviour
{
    public Transform[] spawns;
    
    public new virtual void Start()
    {
        // One draw picks the first spot or the second, half the time each.
        if (UnityEngine.Random.value < 0.5f)
        {
            transform.position = spawns[0].position;
        }
        else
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
