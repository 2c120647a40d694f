// Stand-in for the Unity engine: time, scenes, saved prefs, input, and the frame loop the host runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.next = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.IndexOf(Engine.scenes, name));
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	// Kept in memory; Save writes them to a file in the working folder, read back at the next start.
	public static class PlayerPrefs
	{
		internal const string File = "playerprefs.txt";
		internal static SortedDictionary<string, float> values = new SortedDictionary<string, float>();

		public static float GetFloat(string key)
		{
			float value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			System.IO.File.WriteAllLines(File, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
		}

		internal static void Load()
		{
			if (System.IO.File.Exists(File))
			{
				foreach (var line in System.IO.File.ReadAllLines(File))
				{
					var parts = line.Split('=');
					values[parts[0]] = float.Parse(parts[1], CultureInfo.InvariantCulture);
				}
			}
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode
	{
		Escape,
		RightArrow,
		LeftArrow,
		UpArrow,
		DownArrow
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> released = new HashSet<KeyCode>();
		static HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		// True in the one frame after the key is let go.
		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		internal static void NextFrame()
		{
			up = released;
			released = new HashSet<KeyCode>();
		}
	}

	// The host's side of the engine: the scene list, the live objects and one frame at a time.
	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<GameObject, double> due = new Dictionary<GameObject, double>();
		internal static double clock;
		internal static int? next;
		internal static bool quit;
		internal static string[] scenes;
		static Action<int> build;

		internal static void Start(string[] sceneNames, Action<int> builder)
		{
			scenes = sceneNames;
			build = builder;
			PlayerPrefs.Load();
			Load(0);
		}

		internal static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			clock += Time.deltaTime;
			Input.NextFrame();
			var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var s in scripts.Where(Runs))
			{
				if (!s.started)
				{
					s.started = true;
					Call(s, "Start");
				}
			}
			if (Time.timeScale != 0)
			{
				// FixedUpdate runs once per frame whatever the frame's length, unlike Unity, which
				// runs it once for each fixed step, 0.02 s by default, that fits in the elapsed
				// time.
				CallStarted(scripts, "FixedUpdate");
			}
			CallStarted(scripts, "Update");
			foreach (var o in due.Where(p => p.Value <= clock).Select(p => p.Key).ToList())
			{
				Remove(o);
			}
			if (next.HasValue)
			{
				Load(next.Value);
			}
		}

		// Each started script that still runs when its turn comes.
		static void CallStarted(List<MonoBehaviour> scripts, string method)
		{
			foreach (var s in scripts)
			{
				if (s.started && Runs(s))
				{
					Call(s, method);
				}
			}
		}

		static bool Runs(MonoBehaviour s)
		{
			return s.enabled && s.gameObject.activeSelf && !s.gameObject.destroyed;
		}

		static void Call(MonoBehaviour s, string method)
		{
			// Only public methods with no parameters are found, unlike Unity, which also calls
			// private Start, Update and FixedUpdate.
			var m = s.GetType().GetMethod(method, Type.EmptyTypes);
			if (m != null)
			{
				m.Invoke(s, null);
			}
		}

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			due.Remove(o);
		}

		static void Load(int index)
		{
			next = null;
			foreach (var o in objects.Where(o => !o.kept).ToList())
			{
				Remove(o);
			}
			Application.loadedLevel = index;
			build(index);
		}
	}
}
