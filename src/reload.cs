using System;
using UnityEngine;

[Serializable]
public class reload : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        int loadedLevel = Application.loadedLevel;
        Application.LoadLevel(loadedLevel);
        // Clears the static pause flags, since statics survive the scene load.
        pausescreen.e=false;
        controlscreen.crtscreen=false;
    }
}
