/*
 * Marks the level complete when an object named dodocar enters this trigger. From then on, each
 * frame saves score.points and the next build index as donelevel, raises the finish and control
 * screens, and clears all four playercontrol move and roll flags.
 */
using UnityEngine;

public class filishline : MonoBehaviour
{
	[System.NonSerialized]
	public static bool levelcompleted;
	[System.NonSerialized]
	public static int leveldone;
	
	public virtual void Start()
	{
		levelcompleted = false;
	}
	
	public virtual void Update()
	{
		if (levelcompleted)
		{
			PlayerPrefs.SetFloat("score", score.points);
			PlayerPrefs.Save();
			PlayerPrefs.SetFloat("donelevel", Application.loadedLevel + 1);
			PlayerPrefs.Save();
			controlscreen.crtscreen = true;
			finishscreen.show = true;
			playercontrol.moveR = false;
			playercontrol.moveL = false;
			playercontrol.roll1 = false;
			playercontrol.roll2 = false;
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "dodocar")
		{
			levelcompleted = true;
		}
	}
}
