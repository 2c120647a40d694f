using UnityEngine;

public class lookat : MonoBehaviour
{
	private GameObject lookk;
	
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Finds Player by name every frame and faces it. Nothing happens while it is missing.
	/// </summary>
	public virtual void Update()
	{
		lookk = GameObject.Find("Player");
		if (lookk)
		{
			transform.LookAt(lookk.transform);
		}
	}
}
