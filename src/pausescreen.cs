/*
 * Copies the static show flag, which other scripts set, into the animator's pauseOn parameter
 * every frame; Start clears the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class pausescreen : MonoBehaviour
{
    [NonSerialized]
    public static bool show;

    public Animator animator1;

    public virtual void Start()
    {
        show=false;
    }

    public virtual void Update()
    {
        if (show)
        {
            animator1.SetBool("pauseOn",true);
        }
        else
        {
            animator1.SetBool("pauseOn",false);
        }
    }
}
