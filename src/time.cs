/*
 * Shows the static tTime value as the attached GUIText's text every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class time : MonoBehaviour
{
    [NonSerialized]
    public static float tTime;

    public virtual void Update()
    {
        guiText.text=string.Empty+tTime;
    }
}
