/*
 * Empty component whose Start and Update do nothing when Unity calls them.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
