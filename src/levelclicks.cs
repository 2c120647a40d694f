/*
 * Acts as one level button on the level page and shows the lock object while the saved unlock
 * level is below lev. When TriggerPoint enters and the level is unlocked, the button turns red,
 * grows, plays the sound and loads level lev after 3.2 s, unless the trigger leaves first. Level 1
 * loads at once, and a mouse click loads lev directly.
 */
using UnityEngine;

public class levelclicks : MonoBehaviour
{
	public float lev;
	private bool leveload;
	private float tim;
	public AudioClip sound;
	public GameObject loadingScreen;
	public GameObject lockk;
	
	public virtual void Start()
	{
		tim = 0;
		gameObject.AddComponent(typeof(AudioSource));
	}
	
	public virtual void Update()
	{
		// With 3 saved, buttons with lev up to 3 are unlocked and a lev of 4 shows the lock.
		if (!(PlayerPrefs.GetFloat("loadlevel") < lev))
		{
			lockk.SetActive(false);
		}
		else
		{
			lockk.SetActive(true);
		}
		if (leveload)
		{
			loadingScreen.SetActive(true);
			tim += 1 * Time.deltaTime;
			if (!(tim <= 3.2f))
			{
				tim = 0;
				Application.LoadLevel((int)lev);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "TriggerPoint" && !(PlayerPrefs.GetFloat("loadlevel") < lev))
		{
			renderer.material.color = Color.red;
			transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
			leveload = true;
			audio.clip = sound;
			audio.Play();
		}
		if (col.gameObject.name == "TriggerPoint" && lev == 1)
		{
			loadingScreen.SetActive(true);
			Application.LoadLevel((int)lev);
			audio.clip = sound;
			audio.Play();
		}
	}
	
	public virtual void OnTriggerExit(Collider col)
	{
		if (col.gameObject.name == "TriggerPoint")
		{
			renderer.material.color = Color.white;
			loadingScreen.SetActive(false);
			transform.localScale = new Vector3(1f, 1f, 1f);
			tim = 0;
			leveload = false;
			audio.clip = sound;
			audio.Stop();
		}
	}
	
	public virtual void OnMouseDown()
	{
		Application.LoadLevel((int)lev);
	}
}
