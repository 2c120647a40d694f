/*
 * Turns this object each frame to face the object named bullletlook, when one exists.
 */
using UnityEngine;

public class lookat1 : MonoBehaviour
{
	private GameObject target;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		target = GameObject.Find("bullletlook");
		if (target)
		{
			transform.LookAt(target.transform);
		}
	}
}
