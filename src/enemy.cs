/*
 * Runs one enemy's behaviour by enemymode while the round plays: 0 stands idle, 1 patrols, 2 aims
 * at the player's head and fires on a timer, and 3 is set after death. The player's laser trigger
 * switches an enemy into mode 2 and turns on player.camzoom. A hit from a bullet clone kills it,
 * plays one of two death animations, disables its colliders and adds to TargetCount's kill tally.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{
	public GameObject blast;
	private GameObject lookat;
	public GameObject lookobject;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject headd;
	public GameObject boody;
	private float shootTime = 10f;
	public int enemymode;
	public GameObject bullet;
	public GameObject shootpoint;
	private float Shoottim;
	private float autoshoot;
	public Vector3 dir;
	private float roll;
	public float startangle;
	public Animator animator;
	private int diepos;
	private bool die;
	private float turntime;
	
	
	public virtual void Start()
	{
		Shoottim = 0;
		animator.SetBool("stand", true);
		animator.SetBool("walk", false);
		animator.SetBool("shoot", false);
		gun1.SetActive(false);
		gun2.SetActive(true);
		die = false;
		// The int overload of Random.Range excludes the upper bound, so the shot interval is a
		// whole number from 9 to 18 seconds.
		shootTime = Random.Range(9, 19);
	}
	
	public virtual void Update()
	{
		if (gameon.playing)
		{
			lookat = GameObject.Find("Playerhead");
			if (!die)
			{
				if (enemymode == 0)
				{
					animator.SetBool("stand", true);
					animator.SetBool("walk", false);
					animator.SetBool("shoot", false);
					gun1.SetActive(false);
					gun2.SetActive(true);
				}
				if (enemymode == 1)
				{
					// Mode 1 walks 3 units per second along the heading startangle and reverses
					// that heading by 180 degrees after each 8 s.
					transform.eulerAngles = new Vector3(0, startangle, 0);
					animator.SetBool("stand", false);
					animator.SetBool("walk", true);
					animator.SetBool("shoot", false);
					gun1.SetActive(false);
					gun2.SetActive(true);
					transform.Translate(0, 0, 3 * Time.deltaTime);
					turntime += 1 * Time.deltaTime;
					if (!(turntime <= 8))
					{
						turntime = 0;
						startangle -= 180;
					}
				}
				if (enemymode == 2)
				{
					gun1.SetActive(true);
					gun2.SetActive(false);
					animator.SetBool("stand", false);
					animator.SetBool("walk", false);
					animator.SetBool("shoot", true);
					if (lookat)
					{
						gun1.transform.LookAt(lookat.transform);
					}
					if (lookobject)
					{
						Vector3 angles = transform.eulerAngles;
						angles.y = lookobject.transform.eulerAngles.y;
						transform.eulerAngles = angles;
					}
					Shoottim += 1 * Time.deltaTime;
					// With shootTime 12, a bullet is spawned on the first frame past 12 s and the
					// timer restarts from zero.
					if (!(Shoottim <= shootTime))
					{
						UnityEngine.Object.Instantiate(bullet, shootpoint.transform.position, shootpoint.transform.rotation);
						Shoottim = 0;
					}
				}
			}
			// This runs on every frame after death, so Destroy is called again each time.
			if (die)
			{
				gun1.SetActive(false);
				gun2.SetActive(false);
				enemymode = 3;
				UnityEngine.Object.Destroy(gameObject, 5);
				if (diepos == 0)
				{
					animator.SetBool("stand", false);
					animator.SetBool("walk", false);
					animator.SetBool("shoot", false);
					animator.SetBool("die1", false);
					animator.SetBool("die2", true);
				}
				else if (diepos == 1)
				{
					animator.SetBool("stand", false);
					animator.SetBool("walk", false);
					animator.SetBool("shoot", false);
					animator.SetBool("die1", true);
					animator.SetBool("die2", false);
				}
			}
		}
	}
	
	public virtual void OnTriggerStay(Collider col)
	{
		// The die check keeps the laser from switching a dead enemy back into shooting mode.
		if (!die && col.gameObject.name == "Lazer")
		{
			GetComponent<Renderer>().material.color = Color.red;
			player.camzoom = true;
			enemymode = 2;
		}
	}
	
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Bullet(Clone)")
		{
			die = true;
			// Gives 0 or 1, which picks the die2 or die1 animation below.
			diepos = Random.Range(0, 2);
			UnityEngine.Object.Instantiate(blast, shootpoint.transform.position, shootpoint.transform.rotation);
			collider.enabled = false;
			// Counts the kill only while the tally is at most the build index: in scene 3 a fourth
			// kill still counts, but later ones do not.
			if (TargetCount.TotalTarget <= Application.loadedLevel)
			{
				TargetCount.TotalTarget++;
				headd.collider.enabled = false;
				boody.collider.enabled = false;
				player.camzoom = false;
			}
		}
	}
	
	public virtual void OnTriggerExit(Collider col)
	{
		if (col.gameObject.name == "Lazer")
		{
			player.camzoom = false;
		}
	}
}
