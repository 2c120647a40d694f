/*
 * Drives the level HUD and level progression from shared static flags. Start clears playerdie and
 * the kill tally that enemy increments, and raises the saved unlock level to 1 if it is lower.
 * Update refreshes the text meshes each frame. Once the tally reaches the scene's build index, it
 * waits five seconds, raises the saved unlock and loads the next scene.
 */
using UnityEngine;

public class TargetCount : MonoBehaviour
{
	public int setTargetNum = 0;
	[System.NonSerialized]
	public static int TotalTarget = 0;
	[System.NonSerialized]
	public static bool playerdie = false;
	
	public GameObject targettgui;
	public GameObject bulletgui;
	public GameObject Levelnum;
	public GameObject gameovertext;
	public GameObject leveldonetext;
	public GameObject nextleveltext;
	public float tim;
	
	public virtual void Start()
	{
		playerdie = false;
		setTargetNum = Application.loadedLevel;
		TotalTarget = 0;
		tim = 0;
		if (!(PlayerPrefs.GetFloat("loadlevel") > 1))
		{
			PlayerPrefs.SetFloat("loadlevel", 1);
		}
	}
	
	public virtual void Update()
	{
		if (targettgui)
		{
			targettgui.GetComponent<TextMesh>().text = "Bullets : " + gameon.bulletcount;
		}
		if (bulletgui)
		{
			bulletgui.GetComponent<TextMesh>().text = "Targets : " + TotalTarget + "/" + Application.loadedLevel;
		}
		if (Levelnum)
		{
			Levelnum.GetComponent<TextMesh>().text = "Level : " + Application.loadedLevel;
		}
		if (nextleveltext)
		{
			nextleveltext.GetComponent<TextMesh>().text = string.Empty + (Application.loadedLevel + 1);
		}
		if (playerdie)
		{
			gameovertext.SetActive(true);
		}
		else if (!playerdie)
		{
			gameovertext.SetActive(false);
		}
		// The goal equals the build index: in scene 3, three kills show the done text and start
		// the five-second timer.
		if (TotalTarget >= Application.loadedLevel)
		{
			if (leveldonetext)
			{
				leveldonetext.SetActive(true);
			}
			tim += 1 * Time.deltaTime;
			if (!(tim <= 5))
			{
				tim = 0;
				int next = Application.loadedLevel + 1;
				// The saved unlock only rises: replaying scene 2 when 5 is saved leaves it at 5.
				if (!(PlayerPrefs.GetFloat("loadlevel") > next))
				{
					PlayerPrefs.SetFloat("loadlevel", next);
				}
				Application.LoadLevel(next);
			}
		}
		if (TotalTarget < Application.loadedLevel)
		{
			leveldonetext.SetActive(false);
		}
	}
}
