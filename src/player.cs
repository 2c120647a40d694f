/*
 * Fires the player's gun automatically at enemies. Entering an enemybody trigger sets the shared
 * aimfire flag and turns the aim target red. After aimfire has stayed set for 1.1 s, one bullet is
 * spawned if any remain and bulletcount drops by one. Leaving the trigger, or a bullet hitting an
 * enemy, clears aimfire and resets the delay. While the round runs, both cameras take the fixed
 * field of view, and when it stops the gun is hidden.
 */
using UnityEngine;

public class player : MonoBehaviour
{
	public GameObject ShootPoint;
	public GameObject Bullet;
	public GameObject cam1;
	public GameObject cam2;
	[System.NonSerialized]
	public static bool camzoom;
	private float camzoomnum = 60f;
	public GameObject gun;
	[System.NonSerialized]
	public static bool aimfire;
	[System.NonSerialized]
	public static bool shooting;
	private float autoshoot;
	public Animator ani;
	public GameObject targetActive;
	[System.NonSerialized]
	public static bool slowmotion;
	private float slowmotiontim;
	private int bullettime;
	
	
	public virtual void Start()
	{
		slowmotiontim = 0;
		slowmotion = false;
		camzoom = false;
		ani.SetBool("shoot", false);
	}
	
	public virtual void Update()
	{
		if (!gameon.playing)
		{
			gun.SetActive(false);
		}
		if (gameon.playing)
		{
			cam1.camera.fieldOfView = camzoomnum;
			cam2.camera.fieldOfView = camzoomnum;
			if (aimfire)
			{
				targetActive.GetComponent<Renderer>().material.color = Color.red;
				autoshoot += 1 * Time.deltaTime;
				shooting = true;
				// The shot fires on the first frame past 1.1 s and then aimfire clears, so the
				// next shot needs a new trigger entry.
				if (!(autoshoot <= 1.1f))
				{
					autoshoot = 0;
					aimfire = false;
					if (!(gameon.bulletcount <= 0))
					{
						UnityEngine.Object.Instantiate(Bullet, ShootPoint.transform.position, ShootPoint.transform.rotation);
						ani.SetBool("shoot", true);
						bullettime = Random.Range(0, 12);
						if (bullettime == 9 || bullettime == 4 || bullettime == 1)
						{
							bullettime = 0;
						}
						gameon.bulletcount -= 1;
					}
				}
			}
			if (!aimfire)
			{
				autoshoot = 0;
				targetActive.GetComponent<Renderer>().material.color = Color.white;
			}
			// shooting stays true after a shot until gunani.aimfiree clears it, which keeps the
			// shoot animation on.
			if (!shooting)
			{
				ani.SetBool("shoot", false);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (gameon.playing && col.gameObject.name == "enemybody")
		{
			aimfire = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider col)
	{
		if (col.gameObject.name == "enemybody")
		{
			aimfire = false;
			autoshoot = 0;
		}
	}
}
