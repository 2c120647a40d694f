/*
 * Drives the example through Host.Line exactly as typed input would, then asserts on what the
 * lines print or on objects and statics read directly. The constructor moves the process into a
 * new temporary folder, so playerprefs.txt starts absent, and then resets every mutable static to
 * its first-load value. Play builds the Host lazily, so a test can write a prefs file first.
 * Launch drops the host to mimic a restart that keeps the folder. Waits run whole frames of 0.02
 * s, so timings are asserted by bracketing an event between two waits.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Each test is a fresh launch of the example in a folder of its own, fed typed lines.
public class GameTests
{
	Host host;
	StringWriter output;

	public GameTests()
	{
		// The working folder is process-wide, so PlayerPrefs.Save and Load in this test both use
		// this fresh folder's playerprefs.txt.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Launch();
	}

	// The statics as a new process has them, read before any test runs.
	static readonly (FieldInfo field, object value)[] initial = new[] { typeof(player), typeof(GameObject), typeof(Host) }
		.SelectMany(t => t.Assembly.GetTypes())
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null)))
		.ToArray();

	// Statics start over, collections empty, as in a new process; the folder and its saved prefs stay.
	void Launch()
	{
		foreach (var (field, value) in initial)
		{
			// Strings and value types are put back as they were. Any other object is replaced by a
			// new instance of its type from its parameterless constructor, so Engine.objects,
			// PlayerPrefs.values and the Input sets come back empty. Constants and readonly fields
			// were left out of initial and keep their values.
			field.SetValue(null, value == null || value is string || value.GetType().IsValueType ? value : Activator.CreateInstance(value.GetType()));
		}
		// The next Play builds a new Host, whose Engine.Start reads the folder's saved prefs and
		// builds scene 0 again.
		host = null;
	}

	// What the lines print.
	string Play(params string[] lines)
	{
		// The host is built on first use rather than in the constructor, so a test can write
		// playerprefs.txt before the launch reads it.
		if (host == null)
		{
			output = new StringWriter();
			host = new Host(output);
		}
		// Taken after any new Host is built, so the constructor's "scene 0 Splash" line never
		// appears in a result.
		int start = output.ToString().Length;
		foreach (var line in lines)
		{
			host.Line(line);
		}
		return output.ToString().Substring(start);
	}

	string Show(string name)
	{
		return Play("show " + name);
	}

	void Level(int n)
	{
		// 5.1 s clears the five-second splash, and the 0.1 s after the click lets the load run
		// that Frame does at the end of a frame.
		Play("wait 5.1", "click level" + n, "wait 0.1");
	}

	void Road()
	{
		Play("wait 5.1", "click level3", "wait 0.1");
	}

	[Fact]
	public void SplashLoadsTheLevelPageJustAfterFiveSeconds()
	{
		// 4.9 s is 245 frames and 5.1 s is 255, bracketing the splash's switch at five seconds.
		Assert.DoesNotContain("LevelPage", Play("wait 4.9"));
		Assert.Contains("scene 4 LevelPage", Play("wait 0.2"));
	}

	[Fact]
	public void MusicOutlivesLoadsAndPlaysTheScenesTrack()
	{
		Assert.Contains("clip=sou1 playing=True", Play("wait 5.1", "show music"));
		Assert.Contains("clip=sou2 playing=True", Play("click level3", "wait 0.1", "show music"));
	}

	[Fact]
	public void AnUnlockedTileCountsDownThenLoadsItsLevel()
	{
		// Written before the first Play, so the launch loads loadlevel=2 into PlayerPrefs.
		File.WriteAllText("playerprefs.txt", "loadlevel=2");
		Play("wait 5.1", "enter TriggerPoint level2", "wait 0.1");
		Assert.Contains("scale=(1.1, 1.1, 1.1) color=(1, 0, 0, 1) clip=click playing=True", Show("level2"));
		Assert.Contains("active=True", Show("loading"));
		Assert.DoesNotContain("scene", Play("wait 3"));
		Assert.Contains("scene 2 Level2", Play("wait 0.2"));
	}

	[Fact]
	public void ALockedTileIgnoresThePointerAndLeavingCancels()
	{
		File.WriteAllText("playerprefs.txt", "loadlevel=2");
		Play("wait 5.1");
		Assert.Contains("active=False", Show("lock2"));
		Assert.Contains("active=True", Show("lock3"));
		// level3 is still locked, so entering it changes nothing; level2 is entered, held for a
		// second and left before its countdown ends.
		Play("enter TriggerPoint level3", "enter TriggerPoint level2", "wait 1", "exit TriggerPoint level2");
		Assert.Contains("scale=(1, 1, 1) color=(1, 1, 1, 1)", Show("level3"));
		Assert.Contains("scale=(1, 1, 1) color=(1, 1, 1, 1) clip=click playing=False", Show("level2"));
		Assert.Contains("active=False", Show("loading"));
		Assert.DoesNotContain("scene", Play("wait 4"));
	}

	[Fact]
	public void LevelOneLoadsAtOnceAndAClickSkipsTheLock()
	{
		Assert.Contains("scene 1 Level1", Play("wait 5.1", "enter TriggerPoint level1", "wait 0.02"));
		Assert.Contains("scene 4 LevelPage", Play("key Escape", "release Escape", "wait 0.02"));
		Assert.Contains("scene 3 Road", Play("click level3", "wait 0.02"));
	}

	[Fact]
	public void TheSoundButtonTogglesTheSavedVolume()
	{
		Assert.Contains("volume=1 prefs soundck=1 vol=1", Play("wait 5.1", "show"));
		Play("enter TriggerPoint sound", "wait 0.02");
		Assert.Contains("scale=(3.2, 1.2, 1.2)", Show("sound"));
		Assert.Contains("volume=0 prefs soundck=1 vol=0", Play("show"));
		Assert.Contains("active=True", Show("soundoff"));
		Assert.Contains("active=False", Show("soundon"));
		Play("exit TriggerPoint sound", "enter TriggerPoint sound", "wait 0.02");
		Assert.Contains("volume=1 prefs soundck=1 vol=1", Play("show"));
		Assert.Contains("scale=(3, 1, 1)", Play("exit TriggerPoint sound", "show sound"));
	}

	[Fact]
	public void OnlyTheFirstLaunchTurnsTheSoundOnAndASavedOffTurnsOnAtOnePress()
	{
		Play("wait 5.1", "enter TriggerPoint sound", "wait 0.02");
		// A relaunch in the same folder: statics start over, but the prefs the first run saved are
		// read back, and this launch sets soundck to 2.
		Launch();
		Assert.Contains("volume=0 prefs soundck=2 vol=0", Play("wait 5.1", "show"));
		Assert.Contains("volume=1 prefs soundck=2 vol=1", Play("enter TriggerPoint sound", "wait 0.02", "show"));
	}

	[Fact]
	public void ReleasingEscapeQuits()
	{
		// Holding Escape does nothing; only the release, seen by GetKeyUp in the following frame,
		// quits.
		Assert.DoesNotContain("quit", Play("wait 5.1", "key Escape", "wait 0.1"));
		Assert.EndsWith("quit\n", Play("release Escape", "wait 0.1"));
	}

	[Fact]
	public void TheHudCountsAndAFinishedLevelUnlocksTheNext()
	{
		Level(1);
		Assert.Contains("text=Bullets : 20", Show("bullets"));
		Assert.Contains("text=Targets : 0/1", Show("targets"));
		Assert.Contains("text=Level : 1", Show("levelnum"));
		Assert.Contains("text=2", Show("nextlevel"));
		Assert.Contains("active=False", Show("leveldone"));
		Assert.Contains("active=False", Show("gameover"));
		// Entering the enemy and waiting 1.2 s puts a Bullet(Clone) on the field; the hit line
		// then sends OnCollisionEnter both ways.
		Play("enter Player enemybody", "wait 1.2", "hit enemybody Bullet(Clone)", "wait 0.1");
		Assert.Contains("text=Targets : 1/1", Show("targets"));
		Assert.Contains("active=True", Show("leveldone"));
		Assert.Contains("scene 2 Level2", Play("wait 5"));
		Assert.Contains("loadlevel=2", Play("show"));
	}

	[Fact]
	public void AnEnemyInSightDrawsAShotAfterADelay()
	{
		Level(1);
		Play("enter Player enemybody", "wait 1");
		Assert.Contains("color=(1, 0, 0, 1)", Show("target"));
		Assert.Contains("no Bullet(Clone) here", Show("Bullet(Clone)"));
		// Nothing has been fired after 1 s; by 1.2 s the clone exists at the player's shoot point
		// (0, 1, 1).
		Assert.Contains("pos=(0, 1, ", Play("wait 0.2", "show Bullet(Clone)"));
		Assert.Contains("text=Bullets : 19", Show("bullets"));
		Assert.Contains("on=shoot", Show("Player"));
		Assert.Contains("fov=60", Show("cam1"));
		Assert.Contains("fov=60", Show("cam2"));
		// The end of the shoot clip calls aimfiree, as an animation event would.
		GameObject.Find("Player").SendMessage("aimfiree");
		Assert.DoesNotContain("shoot", Play("wait 0.02", "show Player"));
	}

	[Fact]
	public void OneShotAnEntryNoneAfterLeavingNorAtZeroBullets()
	{
		Level(1);
		Play("enter Player enemybody", "wait 1", "exit Player enemybody", "wait 1");
		Assert.Contains("color=(1, 1, 1, 1)", Show("target"));
		Assert.Contains("text=Bullets : 20", Show("bullets"));
		Play("enter Player enemybody", "wait 4", "exit Player enemybody");
		Assert.Contains("text=Bullets : 19", Show("bullets"));
		// Sets the static count directly; with no bullets left, a new entry fires nothing and the
		// HUD stays at 0.
		gameon.bulletcount = 0;
		Assert.Contains("text=Bullets : 0", Play("enter Player enemybody", "wait 1.2", "show bullets"));
	}

	[Fact]
	public void ABulletFliesThenBlastsAnEnemyOrGoesAfterFortySeconds()
	{
		Level(1);
		Play("enter Player enemybody", "wait 1.2");
		var shot = GameObject.Find("Bullet(Clone)");
		float z = shot.transform.position.z;
		Play("wait 1");
		// Precision 1 compares to one decimal place; 120 units in 50 frames is 2.4 a frame.
		Assert.Equal(z + 120, shot.transform.position.z, 1);
		Assert.Contains("no Bullet(Clone) here", Play("wait 39.1", "show Bullet(Clone)"));
		Play("exit Player enemybody", "enter Player enemybody", "wait 1.2", "hit enemybody Bullet(Clone)", "wait 0.1");
		Assert.Contains("active=True", Show("blast1(Clone)"));
		Assert.Contains("no Bullet(Clone) here", Play("wait 1", "show Bullet(Clone)"));
	}

	[Fact]
	public void ABulletInThePlayersHeadEndsTheRound()
	{
		Level(1);
		Play("enter Player enemybody", "wait 1.2", "hit Playerhead Bullet(Clone)", "wait 0.1");
		Assert.Contains("active=True", Show("blast2(Clone)"));
		Assert.Contains("active=False", Show("gun"));
		Assert.Contains("active=True", Show("gameover"));
		Assert.Contains("scene 4 LevelPage", Play("wait 3"));
	}

	[Fact]
	public void EnemiesPatrolAndOnTheLazerAimAndFire()
	{
		Level(2);
		var foe = GameObject.Find("enemybody").GetComponent<enemy>();
		Play("wait 1");
		// After 1 s the first enemy has patrolled from x = 0 to between 3 and 3.5, still facing 90
		// degrees; eight seconds later it faces 270.
		Assert.InRange(foe.transform.position.x, 3f, 3.5f);
		Assert.Equal(90, foe.transform.eulerAngles.y, 1);
		Play("wait 8");
		Assert.Equal(270, foe.transform.eulerAngles.y, 1);
		Assert.Contains("rot=(0, 180, 0) scale=(1, 1, 1) color=(1, 0, 0, 1) on=shoot", Play("enter enemybody Lazer", "wait 0.1", "show enemybody"));
		Assert.True(foe.gun1.activeSelf && !foe.gun2.activeSelf);
		Assert.Equal(180, foe.gun1.transform.eulerAngles.y, 1);
		Play("wait 19", "enter EnemyBullet(Clone) Playerhead", "wait 0.02");
		Assert.Contains("active=True", Show("gameover"));
	}

	[Fact]
	public void AShotEnemyDiesAndGoesFiveSecondsLater()
	{
		Level(2);
		var foe = GameObject.Find("enemybody").GetComponent<enemy>();
		Play("enter Player enemybody", "wait 1.2", "hit enemybody Bullet(Clone)", "wait 0.1");
		string dead = Show("enemybody");
		Assert.Matches(" on=die[12]$", dead.TrimEnd());
		// Once dead, the enemy's colliders are disabled, which is also why host lookups such as
		// hit then fail to find it.
		Assert.False(foe.gun1.activeSelf || foe.gun2.activeSelf || foe.headd.collider.enabled || foe.collider.enabled);
		Assert.Contains("text=Targets : 1/2", Show("targets"));
		// The death pose is rolled once and held.
		for (int i = 0; i < 20; i++)
		{
			Assert.Equal(dead, Play("wait 0.02", "show enemybody"));
		}
		// About 4.9 s after the hit it is still dead; by 5.1 s it has gone, and Find reaches the
		// second enemy, standing at x = 10.
		Assert.Contains("on=die", Play("wait 4.4", "show enemybody"));
		Assert.Contains("enemybody active=True pos=(10, 0, 30) rot=(0, 0, 0) scale=(1, 1, 1) color=(1, 1, 1, 1) on=stand", Play("wait 0.2", "show enemybody"));
	}

	[Fact]
	public void ADeadEnemyCountsOnce()
	{
		Level(1);
		Play("enter Player enemybody", "wait 1.2", "hit enemybody Bullet(Clone)", "wait 0.1");
		// The only enemy's collider is disabled, so the host's Find rejects it and the second hit
		// is never sent.
		Assert.Contains("no enemybody here", Play("hit enemybody Bullet(Clone)"));
		Assert.Contains("text=Targets : 1/1", Play("wait 0.1", "show targets"));
	}

	[Fact]
	public void FacersTurnToTheirMarks()
	{
		Level(1);
		// Yaw 180 faces −z, from z = 30 back toward the origin; 345.96 wraps a pitch of −14.04°,
		// which LookAt gives for a rise of 1 in a level run of 4.
		Assert.Contains("rot=(0, 180, 0)", Show("lookobject"));
		Assert.Contains("rot=(345.96, 0, 0)", Show("sight"));
		Assert.Contains("rot=(0, 270, 0)", Show("watcher"));
		GameObject.Find("watcher").transform.position = new Vector3(0, 0, 3);
		Assert.Contains("rot=(0, 270, 0)", Play("wait 0.1", "show watcher"));
	}

	[Fact]
	public void TheWheelAndTheLogoSpin()
	{
		Play("wait 5.1");
		var logo = GameObject.Find("logo").transform;
		float z = logo.eulerAngles.z;
		Play("wait 1");
		// The logo turns 50 degrees a second and the wheel 160; the wheel's value is taken modulo
		// 360 because eulerAngles stays within 0 to 360.
		Assert.Equal(z + 50, logo.eulerAngles.z, 1);
		Play("click level3", "wait 0.02");
		var wheel = GameObject.Find("wheel2").transform;
		z = wheel.eulerAngles.z;
		Play("wait 1");
		Assert.Equal((z + 160) % 360, wheel.eulerAngles.z, 1);
	}

	[Fact]
	public void BlastsGoAfterTheirTime()
	{
		Level(1);
		Play("enter Player enemybody", "wait 1.2", "hit enemybody Bullet(Clone)", "wait 1.9");
		Assert.Contains("active=True", Show("blast1(Clone)"));
		// The blast is still there 1.9 s after the hit and gone by 2.1 s, on either side of the
		// distroytim of 2 set in Scenes.
		Assert.Contains("no blast1(Clone) here", Play("wait 0.2", "show blast1(Clone)"));
	}

	[Fact]
	public void ScoreAndTimeTextsShowTheirValues()
	{
		Road();
		score.points = 2.5f;
		time.tTime = 12;
		Assert.Contains("text=2.5", Play("wait 0.02", "show score"));
		Assert.Contains("text=12", Show("time"));
	}

	[Fact]
	public void TheGameOverPanelFollowsItsFlag()
	{
		Road();
		gameover.gameoverscreen = true;
		Assert.Contains("on=gameoverOn", Play("wait 0.02", "show gameoverscreen"));
	}

	[Fact]
	public void PauseStopsTimeAfterFiftyFramesAndResumeRestartsIt()
	{
		Road();
		Play("click pause", "wait 0.5");
		Assert.Contains("on=pauseOn", Show("pausescreen"));
		Assert.Contains("on=controlOn", Show("controlscreen"));
		// Pause takes effect after fifty frames: timeScale is still 1 at 0.5 s and 0 by 1.1 s.
		Assert.Contains("timeScale=1 ", Play("show"));
		Assert.Contains("timeScale=0 ", Play("wait 0.6", "show"));
		Assert.Contains("timeScale=1 ", Play("click resume", "wait 0.1", "show"));
		Assert.Contains("on=pauseOn", Show("pausescreen"));
		Assert.DoesNotContain("pauseOn", Play("wait 0.2", "show pausescreen"));
		Assert.DoesNotContain("controlOn", Show("controlscreen"));
	}

	[Fact]
	public void ReloadRestartsTheRoadAndNextGoesOn()
	{
		Road();
		Assert.Contains("scene 3 Road", Play("click pause", "wait 0.1", "click reload", "wait 0.02"));
		Assert.DoesNotContain("pauseOn", Play("wait 0.02", "show pausescreen"));
		Assert.Contains("scene 4 LevelPage", Play("click next", "wait 0.02"));
	}

	[Fact]
	public void CrossingTheFinishSavesAndTurnsTheControlsOff()
	{
		Road();
		var car = GameObject.Find("dodocar").rigidbody;
		// The hit with ground comes first, as in each driving test, so that the car is on the
		// ground.
		Play("hit dodocar ground", "key RightArrow", "wait 0.1", "enter dodocar finish", "wait 0.1");
		Assert.Contains("on=finishOn", Show("finishscreen"));
		Assert.Contains("on=controlOn", Show("controlscreen"));
		// Read straight from the file, so this also shows that the finish saved the prefs.
		Assert.Contains("donelevel=4", File.ReadAllText("playerprefs.txt"));
		float x = car.velocity.x;
		Play("wait 0.5");
		Assert.Equal(x, car.velocity.x);
	}

	[Fact]
	public void PadsAndKeysEachDriveTheCarOnTheGround()
	{
		Road();
		var car = GameObject.Find("dodocar").rigidbody;
		Play("hit dodocar ground", "touch right", "wait 0.1", "lift right");
		Assert.True(car.velocity.x > 0);
		float x = car.velocity.x;
		Play("key LeftArrow", "wait 0.1", "release LeftArrow");
		Assert.True(car.velocity.x < x);
		Play("touch up", "wait 0.1", "lift up");
		Assert.True(car.angularVelocity.z < 0);
	}

	[Fact]
	public void OffTheGroundTheCarTiltsButIsNotPushed()
	{
		Road();
		var car = GameObject.Find("dodocar").rigidbody;
		// A hit with wheel2 after the ground leaves the car off the ground, where the keys tilt it
		// but add no velocity.
		Play("hit dodocar ground", "hit dodocar wheel2", "key RightArrow", "key DownArrow", "wait 0.1");
		Assert.Equal(0, car.velocity.x);
		Assert.True(car.angularVelocity.z > 0);
	}

	[Fact]
	public void TheLastBulletEndsTheRoundThreeSecondsLater()
	{
		Level(1);
		for (int i = 0; i < 20; i++)
		{
			Play("enter Player enemybody", "wait 1.2", "exit Player enemybody");
		}
		Assert.Contains("text=Bullets : 0", Show("bullets"));
		// The gun goes between 2.8 and 3.2 s after the twentieth round, and LevelPage loads
		// between 5.8 and 6.1 s after it.
		Assert.Contains("active=True", Play("wait 2.8", "show gun"));
		Assert.Contains("active=False", Play("wait 0.4", "show gun"));
		Assert.DoesNotContain("LevelPage", Play("wait 2.6"));
		Assert.Contains("scene 4 LevelPage", Play("wait 0.3"));
	}
}
