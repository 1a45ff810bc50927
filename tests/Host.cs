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

	/// <summary>Taps at the given seconds from now, then plays on until the results screen.</summary>
	public static DragRaceLvlComplete Race(params float[] taps)
	{
		double start = Time.time;
		foreach (float t in taps)
		{
			while (Time.time - start < t) UnityPlayer.Step();
			UnityPlayer.Click(200, 200);
		}
		Until("DragRacingLevelComplete");
		return Find<DragRaceLvlComplete>();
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
