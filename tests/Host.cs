// The host's part for the tests: a fresh start of the game, the scenes the example does not
// build, and the walks through the menus that the player would make.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>A fresh launch: the engine reset, every static of the game at its first value, the scenes registered.</summary>
	public static void Fresh()
	{
		UnityPlayer.Reset();
		if (firstValues == null)
		{
			firstValues = new Dictionary<FieldInfo, object>();
			foreach (var t in typeof(DragRaceMenu).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
			{
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
					firstValues[f] = Copy(f.GetValue(null));
			}
		}
		foreach (var first in firstValues) first.Key.SetValue(null, Copy(first.Value));
		Scenes.Register();
		UnityPlayer.Scene("DragRaceSelectRacer", SelectRacer);
	}

	static object Copy(object value)
	{
		return value is System.Array a ? a.Clone() : value is IList l ? System.Activator.CreateInstance(value.GetType(), l) : value;
	}

	public static void Until(string scene)
	{
		for (int i = 0; i < 3000 && Application.loadedLevelName != scene; i++) UnityPlayer.Step();
		Assert.Equal(scene, Application.loadedLevelName);
	}

	public static T Find<T>() where T : class { return (T)(object)Object.FindObjectOfType(typeof(T)); }
	public static GUITexture Gui(string name) { return GameObject.Find(name).guiTexture; }

	/// <summary>From the menu's home screen to the mode choice; a first run (newuser -1) has no saved progress.</summary>
	public static void ModeChoice(int newuser, int opponentsCleared = 0)
	{
		Fresh();
		if (newuser >= 0) PlayerPrefs.SetInt(gameEnum.Newuser, newuser);
		PlayerPrefs.SetInt(gameEnum.UnlockedLevels, opponentsCleared);
		UnityPlayer.Load("DragRacingMenu");
		UnityPlayer.Run(3);
		UnityPlayer.Click(1240, 480);
		UnityPlayer.Run(2);
	}

	/// <summary>A returning player's quick race, through car choice, up to the race scene.</summary>
	public static void QuickRace()
	{
		ModeChoice(2);
		UnityPlayer.Click("quickrace_gui");
		Until("DragRacingUpgrade");
		UnityPlayer.Click("play_gui");
		Until("MainGame");
	}

	/// <summary>A returning player's story mode, up to the opponent choice of stage 1.</summary>
	public static void StoryStageOne(int opponentsCleared = 0)
	{
		ModeChoice(4, opponentsCleared);
		UnityPlayer.Click("storymode_gui");
		UnityPlayer.Run(2);
		UnityPlayer.Click("stage1btn");
		Until("DragRaceSelectRacer");
	}

	/// <summary>Taps the race screen at the given seconds from now.</summary>
	public static void Tap(params float[] taps)
	{
		double start = Time.time;
		foreach (float t in taps)
		{
			while (Time.time - start < t) UnityPlayer.Step();
			UnityPlayer.Click(200, 200);
		}
	}

	/// <summary>Taps at the given seconds from now, then plays on until the results screen.</summary>
	public static DragRaceLvlComplete Race(params float[] taps)
	{
		Tap(taps);
		Until("DragRacingLevelComplete");
		return Find<DragRaceLvlComplete>();
	}

	/// <summary>A main camera at the origin, looking along +z.</summary>
	public static void MainCamera()
	{
		var cam = Scenes.Obj("camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
	}

	public static readonly float[] WellTimed = { 0.5f, 5.7f, 7.9f, 10.1f };

	/// <summary>The opponent choice of stage 1: four opponents and the boss, one car for each.</summary>
	static void SelectRacer()
	{
		var s = Scenes.Add<selectOpponent>("selectOpponent");
		s.AllCarsOpponents = Scenes.Many(20, i => Scenes.Obj("opponentcar" + i));
		for (int i = 1; i <= 5; i++)
		{
			var b = Scenes.Gui(i < 5 ? "opponent" + i : "stage1btnboss", i * 0.15f, 0.5f, 60);
			if (i == 5) b.tag = "Theif";
			b.gameObject.AddComponent<multiGuiholder_cyviza>().multi_texture = Scenes.Many(3, n => new Texture2D { name = "state" + n });
		}
	}
}

/// <summary>The highway chase: the race scene with traffic, its controls, a thief ahead and the try-again panel.</summary>
static class Highway
{
	public static void Register()
	{
		UnityPlayer.Scene("MainGame", Build);
	}

	static GameObject Car(string name, float x, float z, bool traffic)
	{
		var car = Scenes.Obj(name, null, x, 0, z);
		car.AddComponent<Rigidbody>();
		car.AddComponent<BoxCollider>().size = new Vector3(4, 1.5f, 1.2f);
		if (traffic) car.AddComponent<enemycarMovement>();
		return car;
	}

	static void Build()
	{
		Scenes.Race();
		GameObject.Find("LevelComplete").SetActive(false);
		var f = Host.Find<camfollow>();
		var look = Scenes.Add<colorChanger>("showroom");
		look.dummycar = Scenes.Add<MeshRenderer>("dummycar").gameObject;
		var traffic = Scenes.Add<enemycars>("traffic");
		traffic.Alerter = Scenes.Obj("Alerter");
		traffic.enemyCarsArray = Scenes.Many(8, i => Car("traffic" + i, 0, 0, true));
		traffic.enemyCarsArray[4].transform.position = new Vector3(90, 0, -1.5f);
		foreach (var c in traffic.enemyCarsArray.Skip(5)) c.SetActive(false);
		Car("stoppedcar", 60, 0, true);
		var thief = Car("thief", 30, 0, false);
		thief.tag = "Theif";
		thief.AddComponent<KillingThief>();
		var pad = Scenes.Add<multitouchdemo>("pad");
		pad.buttonTurnLeft = Scenes.Gui("turnleft", 0.1f, 0.1f, 60);
		pad.buttonTurnRight = Scenes.Gui("turnright", 0.3f, 0.1f, 60);
		pad.buttonDriveBackwards = Scenes.Gui("brake", 0.7f, 0.1f, 60);
		pad.buttonDrive = Scenes.Gui("drive", 0.9f, 0.1f, 60);
		Scenes.Obj("NewPlayareabtns");
		var page = f.TryagainHolder.AddComponent<TryagainGui_page>();
		page.LevelScore = Scenes.Add<GUIText>("LevelScore", f.TryagainHolder);
		page.TotalDistanceText = Scenes.Add<GUIText>("TotalDistanceText", f.TryagainHolder);
		page.ScoreeText = Scenes.Add<GUIText>("ScoreeText", f.TryagainHolder);
		page.OvertakesText = Scenes.Add<GUIText>("OvertakesText", f.TryagainHolder);
		page.TimeBonusText = Scenes.Add<GUIText>("TimeBonusText", f.TryagainHolder);
		Scenes.Gui("chaseagain_gui", 0.3f, 0.3f, 60, f.TryagainHolder);
		Scenes.Gui("home_gui", 0.7f, 0.3f, 60, f.TryagainHolder);
		foreach (string n in new[] { "facebooks", "Criminlescaped_guii", "Scorebox2_gui", "more_gui", "Achiev_gui", "leader_gui" }) Scenes.Gui(n, 0, 0, 0, f.TryagainHolder);
	}
}
