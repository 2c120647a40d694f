using UnityEngine;

public class gunani : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Clears player.shooting, which lets player switch the shoot animation off.
	/// </summary>
	public virtual void aimfiree()
	{
		player.shooting = false;
	}
}
