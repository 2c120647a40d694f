/*
 * Shows the static points value as the attached GUIText's text every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
    [NonSerialized]
    public static float points;

    public virtual void Update()
    {
        guiText.text=string.Empty+points;
    }
}
