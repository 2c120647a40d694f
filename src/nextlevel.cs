/*
 * Clicking this object's collider loads the scene with the next build index.
 */
using System;
using UnityEngine;

[Serializable]
public class nextlevel : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
