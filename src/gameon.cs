using UnityEngine;

/// <summary>
/// Shared round state: playing is true while the round runs, and bulletcount is set to 20 on scene
/// start.
/// </summary>
public class gameon : MonoBehaviour
{
	[System.NonSerialized]
	public static bool playing = true;
	[System.NonSerialized]
	public static float bulletcount = 3;
	
	public virtual void Start()
	{
		bulletcount = 20;
		playing = true;
	}
	
	public virtual void Update()
	{
	}
}
