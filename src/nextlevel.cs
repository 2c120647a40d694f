using System;
using UnityEngine;

[Serializable]
public class nextlevel : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        int loadedLevel = Application.loadedLevel;
        // Loads the scene after the current one in build order; there is no check for a last
        // level.
        Application.LoadLevel(loadedLevel + 1);
    }
}
