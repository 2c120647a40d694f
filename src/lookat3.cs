using UnityEngine;

public class lookat3 : MonoBehaviour
{
	private GameObject lookk;
	
	public virtual void Update()
	{
		lookk = GameObject.Find("Player");
		if (lookk)
		{
			float distance = Vector3.Distance(transform.position, lookk.transform.position);
			// Turns toward the player only beyond 5 units and keeps its facing when closer.
			if (!(distance <= 5))
			{
				transform.LookAt(lookk.transform);
			}
		}
	}
}
