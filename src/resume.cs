/*
 * Clicking resumes play. Start and each frame of the resume sequence set the time scale to 1, and
 * after 11 frames the pause and control screen flags are cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class resume : MonoBehaviour
{
    public float timer2;

    public bool pauseoff;

    public virtual void Start()
    {
        timer2=0;
        Time.timeScale=1.0f;
    }

    public virtual void Update()
    {
        if (pauseoff)
        {
            Time.timeScale=1.0f;
            timer2+=1;
            if (timer2>10)
            {
                pausescreen.show=false;
                controlscreen.crtscreen=false;
                timer2=0;
                pauseoff=false;
            }
        }
    }

    public virtual void OnMouseDown()
    {
        pauseoff=true;
    }
}
