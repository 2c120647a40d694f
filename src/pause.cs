/*
 * Clicking starts a pause. Each frame it raises the pause and control screen flags, and after 51
 * frames it freezes game time by setting the time scale to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
    public float timer;

    public bool d;

    public virtual void Start()
    {
        pausescreen.show=false;
        controlscreen.crtscreen=false;
        timer=0;
    }

    public virtual void Update()
    {
        if (d)
        {
            pausescreen.show=true;
            controlscreen.crtscreen=true;
            timer+=1;
            if (timer>50)
            {
                Time.timeScale=0;
                timer=0;
                d=false;
            }
        }
    }

    public virtual void OnMouseDown()
    {
        d=true;
    }
}
