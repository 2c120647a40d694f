/*
 * Copies the static gameoverscreen flag into the animator's gameoverOn bool each frame, and Start
 * clears the flag when the scene loads.
 */
using UnityEngine;

public class gameover : MonoBehaviour
{
	[System.NonSerialized]
	public static bool gameoverscreen = false;
	public Animator animator;
	
	public virtual void Start()
	{
		gameoverscreen = false;
	}
	
	public virtual void Update()
	{
		if (gameoverscreen)
		{
			animator.SetBool("gameoverOn", true);
		}
		else
		{
			animator.SetBool("gameoverOn", false);
		}
	}
}
