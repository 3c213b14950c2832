/*
 * Unity runs Start as a coroutine, which loops forever. It flips this object's light range between
 * normalRange (3) and flRange (0.5) every waitingTime (0.05) seconds.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class piscabndo : MonoBehaviour
{
    public float waitingTime;
    public int normalRange;
    public float flRange;
    
    public piscabndo()
    {
        waitingTime = 0.05f;
        normalRange = 3;
        flRange = 0.5f;
    }
    
    public new virtual IEnumerator Start()
    {
        while (true)
        {
            // Any range other than normalRange, including whatever the light starts with, is set
            // to normalRange first.
            if (light.range == normalRange)
            {
                light.range = flRange;
            }
            else
            {
                light.range = normalRange;
            }
            yield return new WaitForSeconds(waitingTime);
        }
    }
    
    public new virtual void Main()
    {
    }
}
