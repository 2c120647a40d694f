/*
 * Moves a fired bullet forward and resolves its hits. While the round runs, it travels 120 units
 * per second along its local z and shows its camera only during player.slowmotion. Hitting an
 * enemy body spawns blast[1] and clears player.aimfire. Hitting the player's head spawns blast[2],
 * stops the round and sets TargetCount's death flag.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
	/// <summary>
	/// Needs at least three entries, since indices 1 and 2 are spawned on hits.
	/// </summary>
	public GameObject[] blast;
	public GameObject cam;
	public GameObject bulletbody;
	
	public virtual void Start()
	{
		// Removes a bullet that hits nothing after 40 seconds.
		UnityEngine.Object.Destroy(gameObject, 40);
	}
	
	public virtual void Update()
	{
		if (gameon.playing)
		{
			transform.Translate(0, 0, 120 * Time.deltaTime);
			if (player.slowmotion)
			{
				if (cam)
				{
					cam.SetActive(true);
				}
			}
			else if (!player.slowmotion)
			{
				if (cam)
				{
					cam.SetActive(false);
					Time.timeScale = 1f;
				}
			}
		}
	}
	
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "enemybody")
		{
			UnityEngine.Object.Instantiate(blast[1], transform.position, transform.rotation);
			// The collision path destroys the bullet after one second, while the trigger path
			// destroys it at once.
			UnityEngine.Object.Destroy(gameObject, 1);
			player.aimfire = false;
		}
		else if (col.gameObject.name == "Playerhead")
		{
			UnityEngine.Object.Instantiate(blast[2], transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject, 1);
			gameon.playing = false;
			TargetCount.playerdie = true;
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "enemybody")
		{
			UnityEngine.Object.Instantiate(blast[1], transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
			player.aimfire = false;
		}
		else if (col.gameObject.name == "Playerhead")
		{
			UnityEngine.Object.Instantiate(blast[2], transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
			gameon.playing = false;
			TargetCount.playerdie = true;
		}
	}
}
