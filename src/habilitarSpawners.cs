/*
 * Disables the audio source, spawn entries 0 to 13 and masterSpawner at start. Once objetivos.QTD
 * reaches 1, the audio and those fourteen spawners are switched on. masterSpawner is switched on
 * only while QTD equals exactly 6. Nothing here disables them again, so they stay on if QTD later
 * drops.
 */
using System;
using UnityEngine;
[Serializable]
public class habilitarSpawners : MonoBehaviour
{
    public Spawner[] spawn;
    public AudioSource audiS;
    public SpawnerMaster masterSpawner;
    
    public new virtual void Start()
    {
        audiS.enabled = false;
        // spawn must hold at least 14 entries, because indices 0 to 13 are addressed directly.
        spawn[0].enabled = false;
        spawn[1].enabled = false;
        spawn[2].enabled = false;
        spawn[3].enabled = false;
        spawn[4].enabled = false;
        spawn[5].enabled = false;
        spawn[6].enabled = false;
        spawn[7].enabled = false;
        spawn[8].enabled = false;
        spawn[9].enabled = false;
        spawn[10].enabled = false;
        spawn[11].enabled = false;
        spawn[12].enabled = false;
        spawn[13].enabled = false;
        masterSpawner.enabled = false;
    }
    
    public new virtual void Update()
    {
        // This runs on every frame that QTD is 1 or more, and it re-enables the same components
        // each time.
        if (objetivos.QTD >= 1)
        {
            audiS.enabled = true;
            spawn[0].enabled = true;
            spawn[1].enabled = true;
            spawn[2].enabled = true;
            spawn[3].enabled = true;
            spawn[4].enabled = true;
            spawn[5].enabled = true;
            spawn[6].enabled = true;
            spawn[7].enabled = true;
            spawn[8].enabled = true;
            spawn[9].enabled = true;
            spawn[10].enabled = true;
            spawn[11].enabled = true;
            spawn[12].enabled = true;
            spawn[13].enabled = true;
        }
        if (objetivos.QTD == 6)
        {
            masterSpawner.enabled = true;
        }
    }
    
    public new virtual void Main()
    {
    }
}
