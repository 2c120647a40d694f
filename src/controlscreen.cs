/*
 * Copies the static crtscreen flag into the animator's controlOn bool each frame, and Start clears
 * the flag for the new scene.
 */
using UnityEngine;

public class controlscreen : MonoBehaviour
{
	[System.NonSerialized]
	public static bool crtscreen = false;
	public Animator animator;
	
	public virtual void Start()
	{
		crtscreen = false;
	}
	
	public virtual void Update()
	{
		if (crtscreen)
		{
			animator.SetBool("controlOn", true);
		}
		else
		{
			animator.SetBool("controlOn", false);
		}
	}
}
