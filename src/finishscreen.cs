using UnityEngine;

/// <summary>
/// Shows the finish panel through finishOn while the static show flag is set. It is cleared on
/// scene start.
/// </summary>
public class finishscreen : MonoBehaviour
{
	[System.NonSerialized]
	public static bool show = false;
	public Animator animator;
	
	public virtual void Start()
	{
		show = false;
	}
	
	public virtual void Update()
	{
		if (show)
		{
			animator.SetBool("finishOn", true);
		}
		else
		{
			animator.SetBool("finishOn", false);
		}
	}
}
