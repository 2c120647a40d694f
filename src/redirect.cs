/*
 * Loads the scene named lev once five seconds have passed since Start.
 */
using UnityEngine;

public class redirect : MonoBehaviour
{
	private float tim;
	public string lev;
	
	public virtual void Start()
	{
		tim = 0;
	}
	
	public virtual void Update()
	{
		tim += 1 * Time.deltaTime;
		if (!(tim <= 5))
		{
			tim = 0;
			Application.LoadLevel(lev);
		}
	}
}
