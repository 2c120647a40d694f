/*
 * Keeps the screen awake and loads the LevelPage scene three seconds after the round stops, or at
 * once on Escape.
 */
using UnityEngine;

public class back : MonoBehaviour
{
	public float tim;
	public float tim2;
	
	public virtual void Start()
	{
		tim = 0;
	}
	
	public virtual void Update()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// A bullet count of 0 starts a 3 s timer that ends the round.
		if (!(gameon.bulletcount > 0))
		{
			tim2 += 1 * Time.deltaTime;
			if (!(tim2 <= 3))
			{
				tim2 = 0;
				gameon.playing = false;
			}
		}
		// After the bullets run out, the two 3 s timers run one after the other, so the return
		// comes about 6 s later.
		if (!gameon.playing)
		{
			tim += 1 * Time.deltaTime;
			if (!(tim <= 3))
			{
				tim = 0;
				Application.LoadLevel("LevelPage");
			}
		}
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("LevelPage");
		}
	}
}
