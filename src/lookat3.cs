/*
 * Faces the object named Player each frame, but stops turning once within 5 units of it.
 */
using UnityEngine;

public class lookat3 : MonoBehaviour
{
	private GameObject target;
	
	public virtual void Update()
	{
		target = GameObject.Find("Player");
		if (target)
		{
			float distance = Vector3.Distance(transform.position, target.transform.position);
			if (!(distance <= 5))
			{
				transform.LookAt(target.transform);
			}
		}
	}
}
