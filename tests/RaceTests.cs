/*
 * Plays whole drag races in MainGame through the Host helpers and checks the winner, the gear
 * reached, coin rewards, saved unlocks, the learn-mode help stop, engine stalls and the pause
 * menu. RaceToTheLine schedules taps and then steps frames until lvlcomplete.winneris is no longer
 * "none". Results are read from statics and from the DragRaceLvlComplete scoreboard texts.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>Taps at the given seconds from now, then plays on until someone crosses the line.</summary>
	static void RaceToTheLine(params float[] taps)
	{
		Host.Tap(taps);
		// The loop is capped at 3000 steps, so a race that never finishes ends the loop rather
		// than hanging, and the caller's winner check then fails.
		for (int i = 0; i < 3000 && lvlcomplete.winneris == "none"; i++) UnityPlayer.Step();
	}

	[Fact]
	public void WellTimedShiftsWinAQuickRaceAndASecondRaceFinishesToo()
	{
		Host.QuickRace();
		// Taps at Host.WellTimed win for the hero and end in gear 3.
		RaceToTheLine(Host.WellTimed);
		Assert.Equal("Hero", lvlcomplete.winneris);
		Assert.Equal(3, carControlls.gearNum);
		// The results screen comes between 2.9 s and 3.1 s after the finish, and MainGame is still
		// loaded before that.
		UnityPlayer.Run(2.9f);
		Assert.Equal("MainGame", Application.loadedLevelName);
		UnityPlayer.Run(0.2f);
		var results = Host.Find<DragRaceLvlComplete>();
		// Scoreboard texts 4 and 5 hold the reward and the total, values 2 and 3 show 1 and 2, and
		// value 0 matches lvlcomplete.herocompletedtime.
		Assert.Equal("Reward $1000", results.scoreboardTexts[4].text);
		Assert.Equal("$1000", results.scoreboardTexts[5].text);
		Assert.Equal("1", results.scoreboardTextsValues[2].text);
		Assert.Equal("2", results.scoreboardTextsValues[3].text);
		Assert.Equal(lvlcomplete.herocompletedtime, results.scoreboardTextsValues[0].text);

		UnityPlayer.Run(1.2f);
		UnityPlayer.Click("ok_gui");
		Host.Until("DragRacingUpgrade");
		UnityPlayer.Click("play_gui");
		Host.Until("MainGame");
		Host.Race(Host.WellTimed);
		Assert.Equal("Hero", lvlcomplete.winneris);
		// The second win adds another 1000, so the total goes from 1000 after the first race to
		// 2000.
		Assert.Equal(2000, DragRaceMenu.TotalCoins);
		Assert.Empty(UnityPlayer.Errors);

		UnityPlayer.Run(1.2f);
		UnityPlayer.Click("home_gui");
		Host.Until("DragRacingMenu");
		UnityPlayer.Run(1);
		UnityPlayer.Click("store_gui");
		UnityPlayer.Run(1);
		// The store label shows the same 2000 after going home, so the total survives the scene
		// changes.
		Assert.Equal("$2000", Host.Find<DragRaceMenu>().AvailableCons_txt.text);
	}

	[Fact]
	public void WithoutShiftsTheOpponentWinsAndEachScreenAskedForItsAd()
	{
		Host.QuickRace();
		var results = Host.Race(0.5f);
		Assert.Equal("Opponent", lvlcomplete.winneris);
		Assert.True(GameObject.Find("pagetitle1").activeSelf);
		// Scoreboard text 4 shows no reward for the loss, while text 10 shows a reward of 2000.
		Assert.Equal("Reward $0", results.scoreboardTexts[4].text);
		Assert.Equal("Reward $2000", results.scoreboardTexts[10].text);
		Assert.Equal(0, DragRaceMenu.TotalCoins);
		// Exactly these three ad placements are asked for, in the order the scenes were shown.
		Assert.Equal(new[] { "MENU", "GAME_PLAY", "LEVEL_COMPLETE" }, PromiseAdsManager.asked);
	}

	[Fact]
	public void AFirstStoryWinUnlocksTheNextOpponentAndPaysTheClearedOnesReward()
	{
		Host.StoryStageOne();
		UnityPlayer.Click("opponent1");
		Host.Until("MainGame");
		Host.Race(Host.WellTimed);
		Assert.Equal("Hero", lvlcomplete.winneris);
		// The first win saves UnlockedLevels 1 and reports storyModeRewards[0] both as
		// RewardEarned and as the coin total.
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.UnlockedLevels));
		Assert.Equal(DragRaceMenu.storyModeRewards[0], lvlcomplete.RewardEarned);
		Assert.Equal(DragRaceMenu.storyModeRewards[0], DragRaceMenu.TotalCoins);

		// Beating the boss after StoryStageOne(4) raises UnlockedLevels to 5 and counts one
		// cleared stage.
		Host.StoryStageOne(4);
		UnityPlayer.Click("stage1btnboss");
		Host.Until("MainGame");
		Host.Race(Host.WellTimed);
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.UnlockedLevels));
		Assert.Equal(1, DragRaceMenu.StagesCleared);
	}

	[Fact]
	public void LearnModeStopsAtTheFirstGoodShiftAndATapResumes()
	{
		Host.ModeChoice(-1);
		UnityPlayer.Click("pop_ok");
		Host.Until("MainGame");
		UnityPlayer.Click(200, 200);
		// The help stop has not happened 4.2 s after the first tap but has by 5.0 s, on a shift
		// rated good.
		UnityPlayer.Run(4.2f);
		Assert.False(SpeedometerDallelix.stoppedforhelp);
		UnityPlayer.Run(0.8f);
		Assert.True(SpeedometerDallelix.stoppedforhelp);
		Assert.Equal("good", camfollow.ShiftName);
		UnityPlayer.Run(1);
		// The help arrow HelpGui[3] sits at x 0.46 while stopped and moves to 1.5 after the
		// resuming tap.
		Assert.Equal(0.46f, camfollow.mee.HelpGui[3].transform.position.x, 3);
		UnityPlayer.Click(200, 200);
		UnityPlayer.Run(0.55f);
		Assert.False(SpeedometerDallelix.stoppedforhelp);
		// The resuming tap counts one help and leaves the gear at 0.
		Assert.Equal(1, camfollow.helpCount);
		Assert.Equal(0, carControlls.gearNum);
		Assert.Equal(1.5f, camfollow.mee.HelpGui[3].transform.position.x, 3);
	}

	[Fact]
	public void AnEarlyShiftStallsTheEngine()
	{
		Host.QuickRace();
		UnityPlayer.Click(200, 200);
		// At 3.6 s the race has started but the shift window is still early, so the next tap
		// stalls the engine.
		UnityPlayer.Run(3.6f);
		Assert.True(camfollow.GameStartNow);
		Assert.Equal("early", camfollow.ShiftName);
		UnityPlayer.Click(200, 200);
		Assert.True(SpeedometerDallelix.engineStalled);
		Assert.Equal(0, carControlls.gearNum);
		// A stall shows shiftss[4] on the shift holder and activates shiftEffect[3].
		Assert.Same(shiftholder.mee.shiftss[4], shiftholder.mee.shiftholders.guiTexture.texture);
		Assert.True(multitouch.mee.shiftEffect[3].activeSelf);
		// The speed is recorded and compared after one second, and the stalled car's x velocity
		// stays exactly the same.
		float speed = camfollow.mee.HeroCar.rigidbody.velocity.x;
		UnityPlayer.Run(1);
		Assert.Equal(speed, camfollow.mee.HeroCar.rigidbody.velocity.x);
	}

	[Fact]
	public void ThePauseMenuStopsTimeAndItsButtonsResumeGoHomeOrRetry()
	{
		Host.QuickRace();
		UnityPlayer.Click(200, 200);
		UnityPlayer.Click("PauseBtn");
		Assert.Equal(0, Time.timeScale);
		Assert.True(camfollow.mee.PauseHolderr.activeSelf);
		// With timeScale at 0, five seconds of frames still do not start the race.
		UnityPlayer.Run(5);
		Assert.False(camfollow.GameStartNow);
		UnityPlayer.Click("closebtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(camfollow.mee.PauseHolderr.activeSelf);
		// Once closed, 3.5 s of play is enough for the start.
		UnityPlayer.Run(3.5f);
		Assert.True(camfollow.GameStartNow);

		UnityPlayer.Click("PauseBtn");
		UnityPlayer.Click("pause moregames");
		Assert.Contains("more games", PromiseAdsManager.asked);
		// Retry goes through the loading scene and back to MainGame, with timeScale restored to 1.
		UnityPlayer.Click("pausetryagain");
		Host.Until("loading");
		Host.Until("MainGame");
		Assert.Equal(1, Time.timeScale);

		UnityPlayer.Step();
		UnityPlayer.Click("PauseBtn");
		UnityPlayer.Click("pausehome");
		Host.Until("DragRacingMenu");
		// Going home from the pause menu sets camfollow.fromIngame.
		Assert.True(camfollow.fromIngame);
	}
}
