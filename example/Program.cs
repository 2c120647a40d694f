// Stand-in for the engine as host: builds the scenes, runs the frames and turns typed lines into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public partial class Host
{
	/// <summary>
	/// Build chooses by index: 0 is the splash, 3 the road, 4 the level page, and 1 or 2 a level
	/// with that many enemies.
	/// </summary>
	static readonly string[] names = { "Splash", "Level1", "Level2", "Road", "LevelPage" };
	readonly TextWriter output;
	/// <summary>
	/// Pairs from enter lines; before each frame of a wait both sides get OnTriggerStay, and a pair
	/// goes once either object is destroyed, even without an exit.
	/// </summary>
	readonly List<GameObject[]> overlaps = new List<GameObject[]>();

	public static void Main()
	{
		var host = new Host(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null && host.Line(line))
		{
		}
	}

	public Host(TextWriter output)
	{
		// Set before Engine.Start, which builds scene 0 at once and so writes "scene 0 Splash"
		// here.
		this.output = output;
		Engine.Start(names, Build);
	}

	// Follows one line; false once the game has quit.
	public bool Line(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			Follow(w);
		}
		catch (Exception e)
		{
			// Messages and frame calls run through reflection, which wraps a script's exception,
			// so the inner message is printed; the failing line is then over and the next line is
			// read.
			output.WriteLine(line + ": " + (e.InnerException ?? e).Message);
		}
		if (Engine.quit)
		{
			output.WriteLine("quit");
		}
		return !Engine.quit;
	}

	void Follow(string[] w)
	{
		switch (w.Length == 0 ? "" : w[0])
		{
			case "wait":
				// One frame per 0.02 s, rounded, so "wait 5.1" runs 255 frames; the loop stops
				// early once a frame has quit the game.
				for (int i = 0; i < Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) / 0.02f) && !Engine.quit; i++)
				{
					foreach (var p in overlaps.ToList())
					{
						if (p[0] && p[1])
						{
							Both(p[0], p[1], "OnTriggerStay");
						}
						else
						{
							overlaps.Remove(p);
						}
					}
					Engine.Frame(0.02f);
				}
				break;
			case "key":
				Input.held.Add(Key(w[1]));
				break;
			case "release":
				Input.held.Remove(Key(w[1]));
				// The release reaches GetKeyUp through Input.NextFrame at the start of the next
				// frame, so it shows in that one frame only.
				Input.released.Add(Key(w[1]));
				break;
			case "click":
				Find(w[1]).SendMessage("OnMouseDown");
				break;
			case "touch":
			case "lift":
				Find(w[1]).GetComponent<Joystick>().fingerDown = w[0] == "touch";
				break;
			case "enter":
				var pair = new[] { Find(w[1]), Find(w[2]) };
				Both(pair[0], pair[1], "OnTriggerEnter");
				// Entering a pair twice lists it twice, giving two stays a frame.
				overlaps.Add(pair);
				break;
			case "exit":
				// Pairs match by name in the given order, so "exit B A" leaves "enter A B" open;
				// they are dropped before Find, which may still throw.
				overlaps.RemoveAll(p => p[0].name == w[1] && p[1].name == w[2]);
				Both(Find(w[1]), Find(w[2]), "OnTriggerExit");
				break;
			case "hit":
				GameObject a = Find(w[1]), b = Find(w[2]);
				a.SendMessage("OnCollisionEnter", new Collision(b));
				b.SendMessage("OnCollisionEnter", new Collision(a));
				break;
			case "show":
				// With a name, Find takes any live object, so inactive ones and those with a
				// disabled collider can be shown too.
				output.WriteLine(w.Length == 1 ? Scene() : Show(Find(w[1], true)));
				break;
			default:
				throw new ArgumentException("not a line: wait, key, release, click, touch, lift, enter, exit, hit or show");
		}
	}

	static void Both(GameObject a, GameObject b, string message)
	{
		if (!a.collider || !b.collider)
		{
			throw new ArgumentException("both need a collider");
		}
		a.SendMessage(message, b.collider);
		b.SendMessage(message, a.collider);
	}

	static KeyCode Key(string name)
	{
		return (KeyCode)Enum.Parse(typeof(KeyCode), name);
	}

	// The first live, active object of that name whose collider, if any, is enabled; for show, the first live one, active first.
	static GameObject Find(string name, bool any = false)
	{
		var named = Engine.objects.Where(o => o.name == name);
		// OrderBy is stable and false sorts first, so the first active object in creation order
		// wins, else the first inactive one.
		var found = any ? named.OrderBy(o => !o.activeSelf).FirstOrDefault() : named.FirstOrDefault(o => o.activeSelf && (!o.collider || o.collider.enabled));
		if (found == null)
		{
			throw new ArgumentException("no " + name + " here");
		}
		return found;
	}

	static string Scene()
	{
		return string.Format(CultureInfo.InvariantCulture, "now {0} {1} timeScale={2} volume={3} prefs{4}", Application.loadedLevel,
			names[Application.loadedLevel], Time.timeScale, AudioListener.volume,
			string.Concat(PlayerPrefs.values.Select(p => " " + p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture))));
	}

	static string Show(GameObject o)
	{
		var t = o.transform;
		var s = o.name + " active=" + o.activeSelf + " pos=" + t.position + " rot=" + t.eulerAngles + " scale=" + t.localScale;
		var renderer = o.GetComponent<Renderer>();
		var animator = o.GetComponent<Animator>();
		var audio = o.GetComponent<AudioSource>();
		var camera = o.GetComponent<Camera>();
		var body = o.GetComponent<Rigidbody>();
		var textMesh = o.GetComponent<TextMesh>();
		var guiText = o.GetComponent<GUIText>();
		if (renderer)
		{
			s += " color=" + renderer.material.color;
		}
		if (animator)
		{
			s += " on=" + string.Join(",", animator.bools.Where(p => p.Value).Select(p => p.Key));
		}
		if (audio)
		{
			s += " clip=" + (audio.clip ? audio.clip.name : "none") + " playing=" + audio.isPlaying;
		}
		if (camera)
		{
			s += " fov=" + camera.fieldOfView.ToString(CultureInfo.InvariantCulture);
		}
		if (body)
		{
			s += " velocity=" + body.velocity + " spin=" + body.angularVelocity;
		}
		if (textMesh || guiText)
		{
			s += " text=" + (textMesh ? textMesh.text : guiText.text);
		}
		return s;
	}
}
