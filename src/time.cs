using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class time : MonoBehaviour
{
    [NonSerialized]
    public static float tTime;

    public virtual void Update()
    {
        // Concatenating with an empty string turns the float into display text.
        guiText.text=RuntimeServices.op_Addition(string.Empty,tTime);
    }
}
