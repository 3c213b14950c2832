/*
 * Each frame sets creditos.credTexture to imagens[1] while traduzir.@bool is true and to
 * imagens[0] when it is false, so imagens needs at least two entries.
 */
using System;
using UnityEngine;
[Serializable]
public class traduzirImage : MonoBehaviour
{
    public Texture2D[] imagens;
    public Credits creditos;
    
    public new virtual void Start()
    {
    }
    
    public new virtual void Update()
    {
        if (!traduzir.@bool)
        {
            creditos.credTexture = imagens[0];
        }
        else
        {
            creditos.credTexture = imagens[1];
        }
    }
    
    public new virtual void Main()
    {
    }
}
