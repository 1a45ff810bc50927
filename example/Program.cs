// The start: plays one quick drag race through the engine stand-in, from the menu to the results
// screen, tapping the screen at the times given on the command line (seconds from the race
// scene's start), and prints the results screen's own texts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		float[] taps = args.Select(a => float.Parse(a, CultureInfo.InvariantCulture)).OrderBy(t => t).ToArray();
		UnityPlayer.Reset();
		Scenes.Register();
		// A returning player's saved progress: the practice race and first quick race are behind them.
		PlayerPrefs.SetInt(gameEnum.Newuser, 2);
		UnityPlayer.Load("DragRacingMenu");
		UnityPlayer.Run(3);
		UnityPlayer.Click(1240, 480);
		UnityPlayer.Run(2);
		UnityPlayer.Click("quickrace_gui");
		Until("DragRacingUpgrade");
		UnityPlayer.Click("play_gui");
		Until("MainGame");
		double start = Time.time;
		foreach (float t in taps)
		{
			while (Time.time - start < t) UnityPlayer.Step();
			UnityPlayer.Click(200, 200);
		}
		Until("DragRacingLevelComplete");
		var results = (DragRaceLvlComplete)UnityEngine.Object.FindObjectOfType(typeof(DragRaceLvlComplete));
		if (results == null)
		{
			Console.WriteLine("The race did not finish: the first tap starts the countdown.");
			Environment.Exit(1);
		}
		Console.WriteLine("Winner: " + lvlcomplete.winneris);
		Console.WriteLine("Hero's time: " + results.scoreboardTextsValues[0].text);
		Console.WriteLine("Opponent's time: " + results.scoreboardTextsValues[4].text);
		Console.WriteLine("Good shifts: " + results.scoreboardTextsValues[2].text);
		Console.WriteLine("Perfect shifts: " + results.scoreboardTextsValues[3].text);
		Console.WriteLine(results.scoreboardTexts[4].text);
		Console.WriteLine("Total coins: " + results.scoreboardTexts[5].text);
	}

	/// <summary>Steps frames until the scene has loaded, a minute at most.</summary>
	static void Until(string scene)
	{
		for (int i = 0; i < 3000 && Application.loadedLevelName != scene; i++) UnityPlayer.Step();
	}
}
