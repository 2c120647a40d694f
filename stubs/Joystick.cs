// Stand-in for the Joystick touch pad of Unity's Standard Assets; the host puts a finger on it.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	internal bool fingerDown;

	public bool IsFingerDown()
	{
		return fingerDown;
	}
}
