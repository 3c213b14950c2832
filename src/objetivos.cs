/*
 * Holds the shared static goal counter QTD and draws it at the top left over textura on every GUI
 * pass. It shows "count/objetivo" until QTD reaches objetivo (6 by default), then a go-to-the-door
 * message. traduzir.@bool picks Portuguese text when true and English when false.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class objetivos : MonoBehaviour
{
    [NonSerialized]
    public static int QTD;
    public int objetivo = 6;
    public Texture2D textura;
    public GUISkin perSkin;
    public Font fonte;
    
    public new virtual void Start()
    {
    }
    
    public new virtual void Update()
    {
    }
    
    public new virtual void OnGUI()
    {
        bool pt = true;
        GUI.skin = perSkin;
        GUI.skin.font = fonte;
        if (traduzir.@bool == pt)
        {
            if (QTD < objetivo)
            {
                GUI.DrawTexture(new Rect(10, 95, 150, 32), textura);
                // RuntimeServices.op_Addition joins the text and numbers, so QTD 2 with objetivo 6
                // shows "Objetivo: 2/6".
                GUI.Label(new Rect(10, 95, 150, 32), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Objetivo: ", QTD), "/"), objetivo));
            }
            else
            {
                GUI.DrawTexture(new Rect(10, 95, 150, 32), textura);
                GUI.Label(new Rect(10, 95, 150, 32), "VA  PARA  A  PORTA");
            }
        }
        else
        {
            if (!traduzir.@bool)
            {
                if (QTD < objetivo)
                {
                    GUI.DrawTexture(new Rect(10, 95, 150, 32), textura);
                    GUI.Label(new Rect(10, 95, 150, 32), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("GOAL: ", QTD), "/"), objetivo));
                }
                else
                {
                    GUI.DrawTexture(new Rect(10, 95, 150, 32), textura);
                    GUI.Label(new Rect(10, 95, 150, 32), "GO  TO  THE  DOOR");
                }
            }
        }
    }
    
    public new virtual void Main()
    {
    }
}
