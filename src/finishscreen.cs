using UnityEngine;

/// <summary>
/// Shows the finish panel through finishOn while the static c is set. It is cleared on scene start.
/// </summary>
public class finishscreen : MonoBehaviour
{
	[System.NonSerialized]
	public static bool c = false;
	public Animator animator;
	
	public virtual void Start()
	{
		c = false;
	}
	
	public virtual void Update()
	{
		if (c)
		{
			animator.SetBool("finishOn", true);
		}
		else
		{
			animator.SetBool("finishOn", false);
		}
	}
}
