/*
 * Resets the shared objetivos.QTD counter to zero at start and again on every frame.
 */
using System;
using UnityEngine;
[Serializable]
public class mudarScore : MonoBehaviour
{
    
    public new virtual void Start()
    {
        objetivos.QTD = 0;
    }
    
    public new virtual void Update()
    {
        objetivos.QTD = 0;
    }
    
    public new virtual void Main()
    {
    }
}
