/*
 * Rotates by the Euler angles in dir once per frame, without scaling by frame time.
 */
using UnityEngine;

public class roll1 : MonoBehaviour
{
	public Vector3 dir;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		transform.Rotate(dir.x, dir.y, dir.z);
	}
}
