/*
 * Spins this object about its local z axis at 200 degrees per second.
 */
using UnityEngine;

public class roll : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		transform.Rotate(0, 0, -200 * Time.deltaTime);
	}
}
