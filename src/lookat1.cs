using UnityEngine;

public class lookat1 : MonoBehaviour
{
	private GameObject lookk;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Looked up each frame by this exact spelling.
		lookk = GameObject.Find("bullletlook");
		if (lookk)
		{
			transform.LookAt(lookk.transform);
		}
	}
}
