// Stand-in for the Unity engine: objects, components and scripts, as the game's scripts use them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		// The earliest time asked for stands.
		public static void Destroy(Object obj, float t)
		{
			// Only GameObjects can be destroyed here: a component throws on this cast, unlike
			// Unity, which removes just that component.
			var go = (GameObject)obj;
			double due;
			if (!Engine.due.TryGetValue(go, out due) || Engine.clock + t < due)
			{
				Engine.due[go] = Engine.clock + t;
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			// The copy starts active even from an inactive original, unlike Unity, whose clone
			// keeps the original's active state.
			var copy = new GameObject(from.name + "(Clone)");
			foreach (var c in from.components.Skip(1))
			{
				var clone = c.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			return copy;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((GameObject)obj).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; private set; }
		public Transform transform { get { return (Transform)components[0]; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component AddComponent(System.Type type)
		{
			var c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && !o.destroyed && o.name == name);
		}

		// Calls the method of that name on each script that has it, with the value if it takes one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
			{
				// Only public methods are found, unlike Unity, which also calls private ones.
				var method = script.GetType().GetMethod(methodName);
				if (method != null)
				{
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = (float)System.Math.Sqrt(d.x * d.x + d.z * d.z);
			if (flat > 0 || d.y != 0)
			{
				rotation = Quaternion.Euler((float)(-System.Math.Atan2(d.y, flat) * Quaternion.Rad2Deg), (float)(System.Math.Atan2(d.x, d.z) * Quaternion.Rad2Deg), 0);
			}
		}
	}
}
