using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
    [NonSerialized]
    public static float points;

    public virtual void Update()
    {
        // Concatenating with an empty string turns the float into display text.
        guiText.text=RuntimeServices.op_Addition(string.Empty,points);
    }
}
