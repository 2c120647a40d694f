/*
 * Clicking reloads the current scene and clears the static pause and control screen flags, which
 * outlive scene loads.
 */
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
        Application.LoadLevel(Application.loadedLevel);
        pausescreen.show=false;
        controlscreen.crtscreen=false;
    }
}
