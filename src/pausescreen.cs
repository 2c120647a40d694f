using System;
using UnityEngine;

[Serializable]
public class pausescreen : MonoBehaviour
{
    [NonSerialized]
    public static bool e;

    public Animator animator1;

    public virtual void Start()
    {
        e=false;
    }

    public virtual void Update()
    {
        // Drives the animator every frame from a static flag that other scripts set.
        if (e)
        {
            animator1.SetBool("pauseOn",true);
        }
        else
        {
            animator1.SetBool("pauseOn",false);
        }
    }
}
