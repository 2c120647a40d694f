/*
 * Component with empty Start and Update that has no effect when attached.
 */
using UnityEngine;

public class golevel : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
