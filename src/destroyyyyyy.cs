/*
 * Destroys its own object distroytim seconds after Start runs.
 */
using UnityEngine;

public class destroyyyyyy : MonoBehaviour
{
	public float distroytim;
	
	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, distroytim);
	}
	
	public virtual void Update()
	{
	}
}
