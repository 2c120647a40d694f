// Stand-in for the editor's scene files: the host's list of scenes, built in code.
using UnityEngine;

public partial class Host
{
	void Build(int index)
	{
		// Printed on every load, after the previous scene's objects other than kept ones have
		// gone; the tests look for this line.
		output.WriteLine("scene " + index + " " + names[index]);
		if (index == 0)
		{
			var music = Obj("music");
			Add<AudioSource>(music);
			var loop = Add<soundloop>(music);
			loop.sou1 = Clip("sou1");
			loop.sou2 = Clip("sou2");
			Add<redirect>(Obj("splash")).lev = "LevelPage";
			Add<soundchange>(Obj("soundchange")).soundnum = 1;
		}
		else if (index == 3)
		{
			Road();
		}
		else if (index == 4)
		{
			LevelPage();
		}
		else
		{
			// Indexes 1 and 2 reach here, so the index doubles as the enemy count: Level1 has one
			// enemy, Level2 two.
			Level(index);
		}
	}

	static void LevelPage()
	{
		Solid("TriggerPoint");
		var loading = Obj("loading");
		loading.SetActive(false);
		var click = Clip("click");
		for (int i = 1; i <= 3; i++)
		{
			var tile = Solid("level" + i);
			Add<Renderer>(tile);
			var level = Add<levelclicks>(tile);
			level.lev = i;
			level.sound = click;
			level.loadingScreen = loading;
			level.lockk = Obj("lock" + i);
		}
		var button = Solid("sound");
		// The resting size; the tests expect (3.2, 1.2, 1.2) while the pointer is on the button
		// and this size again after it leaves.
		button.transform.localScale = new Vector3(3, 1, 1);
		var sound = Add<stopsound>(button);
		sound.soundclip = click;
		sound.soundonoff = new[] { Obj("soundon"), Obj("soundoff") };
		Add<quit>(Obj("quit"));
		Add<roll1>(Obj("logo")).dir = new Vector3(0, 0, 1);
		Add<soundchange>(Obj("soundchange")).soundnum = 1;
	}

	static void Level(int enemies)
	{
		// Three blast prefabs, each timed out by destroyyyyyy with distroytim 2; every bullet
		// shares this array, and each enemy gets blasts[0].
		var blasts = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			blasts[i] = Prefab("blast" + i);
			Add<destroyyyyyy>(blasts[i]).distroytim = 2;
		}
		var game = Obj("game");
		Add<gameon>(game);
		Add<back>(game);
		var count = Add<TargetCount>(game);
		count.targettgui = Text("bullets");
		count.bulletgui = Text("targets");
		count.Levelnum = Text("levelnum");
		count.nextleveltext = Text("nextlevel");
		count.gameovertext = Text("gameover");
		count.leveldonetext = Text("leveldone");
		// Bullet and EnemyBullet are inactive prefabs, so their own scripts never run; hit and
		// enter lines address the "(Clone)" copies, which carry the collider added here.
		var shot = Prefab("Bullet");
		Add<Collider>(shot);
		Add<bullet>(shot).blast = blasts;
		var enemyShot = Prefab("EnemyBullet");
		Add<Collider>(enemyShot);
		Add<bullet>(enemyShot).blast = blasts;

		var body = Solid("Player");
		Add<gunani>(body);
		var gunner = Add<player>(body);
		gunner.ani = Add<Animator>(body);
		gunner.ShootPoint = Obj("shootpoint", 0, 1, 1);
		gunner.Bullet = shot;
		gunner.cam1 = Obj("cam1");
		gunner.cam2 = Obj("cam2");
		Add<Camera>(gunner.cam1).fieldOfView = 30;
		Add<Camera>(gunner.cam2).fieldOfView = 30;
		gunner.gun = Obj("gun");
		gunner.targetActive = Obj("target");
		Add<Renderer>(gunner.targetActive);
		Solid("Playerhead", 0, 1.5f, 0);
		Solid("Lazer", 0, 1, 20);
		Obj("bullletlook", 0, 10, 50);
		Add<lookat1>(Obj("sight", 0, 0, 10));
		Add<lookat3>(Obj("watcher", 10, 0, 0));

		for (int i = 0; i < enemies; i++)
		{
			// Enemies stand 10 apart along x at z = 30, so Level2 has one at x = 0 and one at x =
			// 10; all are named enemybody, and host lookups take the first that qualifies.
			var enemybody = Solid("enemybody", 10 * i, 0, 30);
			Add<Renderer>(enemybody);
			var foe = Add<enemy>(enemybody);
			foe.enemymode = i == 0 ? 1 : 0;
			foe.startangle = 90;
			foe.animator = Add<Animator>(enemybody);
			foe.gun1 = Obj("gun1", 10 * i, 1, 30);
			foe.gun2 = Obj("gun2");
			foe.headd = Solid("enemyhead", 10 * i, 2, 30);
			foe.boody = enemybody;
			foe.bullet = enemyShot;
			foe.shootpoint = Obj("enemyshootpoint", 10 * i, 1, 29);
			foe.blast = blasts[0];
			foe.lookobject = Obj("lookobject", 10 * i, 0, 30);
			Add<lookat>(foe.lookobject);
		}
	}

	static void Road()
	{
		var car = Solid("dodocar");
		Add<Rigidbody>(car);
		var control = Add<playercontrol>(car);
		// The pads are named for the host's touch and lift lines; "touch right", for example, sets
		// the finger on touchpad1.
		control.touchpad1 = Add<Joystick>(Obj("right"));
		control.touchpad2 = Add<Joystick>(Obj("left"));
		control.touchpad3 = Add<Joystick>(Obj("up"));
		control.touchpad4 = Add<Joystick>(Obj("down"));
		Add<roll>(Obj("wheel2"));
		Solid("ground", 0, -1, 0);
		Add<filishline>(Solid("finish", 100, 0, 0));
		var panel = Obj("finishscreen");
		// Each panel's script gets the Animator on its own object, whose bools Show prints as on=.
		Add<finishscreen>(panel).animator = Add<Animator>(panel);
		panel = Obj("controlscreen");
		Add<controlscreen>(panel).animator = Add<Animator>(panel);
		panel = Obj("pausescreen");
		Add<pausescreen>(panel).animator1 = Add<Animator>(panel);
		panel = Obj("gameoverscreen");
		Add<gameover>(panel).animator = Add<Animator>(panel);
		Add<pause>(Solid("pause"));
		Add<resume>(Solid("resume"));
		Add<reload>(Solid("reload"));
		Add<nextlevel>(Solid("next"));
		var text = Obj("score");
		Add<GUIText>(text);
		Add<score>(text);
		text = Obj("time");
		Add<GUIText>(text);
		Add<time>(text);
		Add<soundchange>(Obj("soundchange")).soundnum = 2;
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
	{
		// The GameObject constructor also adds it to Engine.objects, so it is removed at the next
		// load unless kept.
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Solid(string name, float x = 0, float y = 0, float z = 0)
	{
		var o = Obj(name, x, y, z);
		// A collider lets the host's enter, exit and Find treat the object as solid; it starts
		// enabled.
		Add<Collider>(o);
		return o;
	}

	// Kept out of the running scene; Instantiate makes active copies.
	static GameObject Prefab(string name)
	{
		var o = Obj(name);
		o.SetActive(false);
		return o;
	}

	static GameObject Text(string name)
	{
		var o = Obj(name);
		Add<TextMesh>(o);
		return o;
	}

	static AudioClip Clip(string name)
	{
		// An AudioClip is not a GameObject, so it is never listed in Engine.objects and no load
		// removes it.
		return new AudioClip { name = name };
	}

	static T Add<T>(GameObject o) where T : Component
	{
		// AddComponent appends, and GetComponent returns the first of a type, so the order of Add
		// calls decides which component a lookup finds.
		return (T)o.AddComponent(typeof(T));
	}
}
