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
	/// Clears player.aimifire, which lets player switch the shoot animation off.
	/// </summary>
	public virtual void aimfiree()
	{
		player.aimifire = false;
	}
}
