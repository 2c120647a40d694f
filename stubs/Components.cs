// Stand-in for the Unity engine: the components the game's scripts use. No physics, sound or drawing runs.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Animator : Component
	{
		internal readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class Camera : Component
	{
		public float fieldOfView;
	}

	// Forces only change the velocities; nothing moves the body.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force)
		{
			// Adds the force straight to velocity, unlike Unity, whose default force mode scales
			// it by the physics step and divides by mass.
			velocity = velocity + force;
		}

		public void AddTorque(Vector3 torque)
		{
			angularVelocity = angularVelocity + torque;
		}
	}
}
