/*
 * Turns this object each frame to face the object named Player, when one exists.
 */
using UnityEngine;

public class lookat : MonoBehaviour
{
	private GameObject target;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		target = GameObject.Find("Player");
		if (target)
		{
			transform.LookAt(target.transform);
		}
	}
}
