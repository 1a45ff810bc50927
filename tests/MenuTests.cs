/*
 * Drives the splash, loading and main menu scenes through UnityPlayer with simulated time and
 * clicks, then checks scene names, static game state, saved PlayerPrefs values and GUI element
 * state. Five of the nine tests start with Host.Fresh, and the others start from Host.ModeChoice
 * or Host.StoryStageOne. Timing checks run the clock in slices around the moment a change is
 * expected, so the assertions on each side of a slice pin down when it happens.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashGrowsItsDotsAndTurnsWhiteWhenTheStoreGraphicHasFaded()
	{
		Host.Fresh();
		// splash is filled in by the scene builder below, and its fields are read only after the
		// scene has been loaded.
		PromiseLoading splash = null;
		UnityPlayer.Scene("splash", () =>
		{
			// The builder puts the two logo objects, the loading text and the camera into the
			// component's fields, and the assertions then read those same objects back.
			splash = Scenes.Add<PromiseLoading>("spinner");
			splash.timuzlogo = Scenes.Gui("timuzlogo").gameObject;
			splash.plystore = Scenes.Gui("plystore").gameObject;
			splash.loadingTxt = Scenes.Add<TextMesh>("loadingTxt");
			splash.thisCam = Scenes.Add<Camera>("camera");
		});
		UnityPlayer.Load("splash");
		// The background is not yet white at 0.4 s but is white at 0.6 s, so the switch falls
		// between those two times.
		UnityPlayer.Run(0.4f);
		Assert.NotEqual(Color.white, splash.thisCam.backgroundColor);
		UnityPlayer.Run(0.2f);
		Assert.Equal(Color.white, splash.thisCam.backgroundColor);
		Assert.Equal(Color.black, splash.loadingTxt.color);
		Assert.Equal("Loading.", splash.loadingTxt.text);
		// From here each 0.5 s slice adds one dot, and after three dots the text wraps back to a
		// single dot.
		UnityPlayer.Run(0.5f);
		Assert.Equal("Loading..", splash.loadingTxt.text);
		UnityPlayer.Run(0.5f);
		Assert.Equal("Loading...", splash.loadingTxt.text);
		UnityPlayer.Run(0.5f);
		Assert.Equal("Loading.", splash.loadingTxt.text);
	}

	[Fact]
	public void LoadingShowsAHintAndLoadsTheNextSceneAfterATenthOfASecond()
	{
		Host.Fresh();
		// levelName names the scene the loading screen moves on to, so it is set before the load
		// to observe the hand-over.
		Loading.levelName = "DragRacingUpgrade";
		UnityPlayer.Load("loading");
		// At 0.06 s the hint is filled and the loading scene is still current, and by 0.16 s the
		// named scene has replaced it.
		UnityPlayer.Run(0.06f);
		Assert.NotEmpty(Host.Find<Loading>().hint_txt.text);
		Assert.Equal("loading", Application.loadedLevelName);
		UnityPlayer.Run(0.1f);
		Assert.Equal("DragRacingUpgrade", Application.loadedLevelName);
		// play_gui in DragRacingUpgrade goes back through the loading scene before Host.Until
		// waits for MainGame.
		UnityPlayer.Click("play_gui");
		UnityPlayer.Run(0.06f);
		Assert.Equal("loading", Application.loadedLevelName);
		Host.Until("MainGame");
	}

	[Fact]
	public void AFirstRunGetsTheTutorialWhoseOkStartsAPracticeRace()
	{
		Host.Fresh();
		UnityPlayer.Load("DragRacingMenu");
		// BribeviaLogo is still enabled at 1.9 s and disabled at 2.1 s.
		UnityPlayer.Run(1.9f);
		Assert.True(Host.Gui("BribeviaLogo").enabled);
		UnityPlayer.Run(0.2f);
		Assert.False(Host.Gui("BribeviaLogo").enabled);
		UnityPlayer.Run(1);
		UnityPlayer.Click(1240, 480);
		UnityPlayer.Run(2);
		// After the first-run path the background index is 3, the Newuser step is 0, learnMode is
		// on and the pop1 popup is shown.
		Assert.Equal(3, BgTextures.bgNum);
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.Newuser));
		Assert.True(multitouch.learnMode);
		Assert.True(Host.Gui("pop1").enabled);
		// While pop1 is up, quickrace_gui leaves the menu loaded, and only pop_ok moves on,
		// starting a practice race.
		UnityPlayer.Click("quickrace_gui");
		UnityPlayer.Run(0.5f);
		Assert.Equal("DragRacingMenu", Application.loadedLevelName);
		UnityPlayer.Click("pop_ok");
		Host.Until("MainGame");
		Assert.Equal("practice", DragRaceMenu.GameModeis);
	}

	[Fact]
	public void AHomeTapOpensOnlyTheButtonItHitsAndSettingsComesBackHome()
	{
		Host.Fresh();
		UnityPlayer.Load("DragRacingMenu");
		UnityPlayer.Run(3);
		UnityPlayer.Click("store_gui");
		UnityPlayer.Run(2);
		Assert.Equal(2, BgTextures.bgNum);
		// pop1 stays hidden here, so the later menu clicks in this test act directly on the
		// buttons.
		Assert.False(Host.Gui("pop1").enabled);

		Host.ModeChoice(2);
		UnityPlayer.Click("settings_gui");
		Host.Until("settings");
		// comingfor is set before reloading so the menu opens on the settings return page, which
		// shows bgNum 0 and a fully opaque menu_bg.
		DragRaceMenu.comingfor = "settingspage";
		UnityPlayer.Load("DragRacingMenu");
		UnityPlayer.Run(1.5f);
		Assert.Equal(0, BgTextures.bgNum);
		Assert.Equal(1, Host.Gui("menu_bg").color.a);
		// settings_gui clicked on that page stays in the menu and switches to background 3.
		UnityPlayer.Click("settings_gui");
		UnityPlayer.Run(1);
		Assert.Equal("DragRacingMenu", Application.loadedLevelName);
		Assert.Equal(3, BgTextures.bgNum);
	}

	[Fact]
	public void QuickRaceGoesToCarChoiceUnlessACarIsChosen()
	{
		Host.ModeChoice(2);
		// pop1 is checked as hidden first, because while it is up quickrace_gui does not leave the
		// menu.
		Assert.False(Host.Gui("pop1").enabled);
		UnityPlayer.Click("quickrace_gui");
		Host.Until("DragRacingUpgrade");
		Assert.Equal("quickrace", DragRaceMenu.GameModeis);

		Host.ModeChoice(2);
		// With carselected true, the same click skips DragRacingUpgrade and goes straight to
		// MainGame.
		DragRacingUpgrade.carselected = true;
		UnityPlayer.Click("quickrace_gui");
		Host.Until("MainGame");
	}

	[Fact]
	public void AStorePackIsAskedForAndAnsweredUnpaid()
	{
		Host.Fresh();
		// 700 coins are saved and comingfor points at the store page, so the reloaded menu opens
		// there with that balance.
		PlayerPrefs.SetInt(gameEnum.DTotalCoins, 700);
		DragRaceMenu.comingfor = "Storepage";
		UnityPlayer.Load("DragRacingMenu");
		UnityPlayer.Run(1);
		// A click at 1 s records nothing in GoogleIAB.answers, while the clicks after 2.5 s are
		// answered.
		UnityPlayer.Click("minibuy");
		Assert.Empty(GoogleIAB.answers);
		UnityPlayer.Run(1.5f);
		Assert.Equal(2, BgTextures.bgNum);
		Assert.Equal(1, Host.Gui("minibuy").color.a);
		Assert.Equal(0, Host.Gui("offer13").color.a);
		UnityPlayer.Click("minibuy");
		UnityPlayer.Click("hugebuy");
		// Both packs are answered unpaid in click order, and the balance and its label stay at
		// 700.
		Assert.Equal(new[] { "coins_mini: unpaid", "coins_huge: unpaid" }, GoogleIAB.answers);
		Assert.Equal(700, DragRaceMenu.TotalCoins);
		Assert.Equal("$700", Host.Find<DragRaceMenu>().AvailableCons_txt.text);
	}

	[Fact]
	public void StoryStagesOpenByOpponentsClearedAndTheirTutorialOkIsStored()
	{
		Host.ModeChoice(3, 5);
		UnityPlayer.Click("storymode_gui");
		UnityPlayer.Run(2);
		Assert.Equal(4, BgTextures.bgNum);
		// One alpha is read per stage button in order: stages 1 and 2 are opaque and stages 3 and
		// 4 are dimmed to 0.05.
		Assert.Equal(new[] { 1f, 1f, 0.05f, 0.05f }, new[] { 1, 2, 3, 4 }.Select(i => Host.Gui("stage" + i + "btn").color.a));
		Assert.True(Host.Gui("pop2").enabled);
		// pop_ok stores Newuser 4 at once, before any frame runs.
		UnityPlayer.Click("pop_ok");
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.Newuser));
		UnityPlayer.Run(0.5f);
		// A dimmed stage ignores the click and the menu stays loaded, while an opaque one opens
		// DragRaceSelectRacer with tournamentNumber and comingfor taken from that button.
		UnityPlayer.Click("stage3btn");
		UnityPlayer.Run(0.5f);
		Assert.Equal("DragRacingMenu", Application.loadedLevelName);
		UnityPlayer.Click("stage2btn");
		Host.Until("DragRaceSelectRacer");
		Assert.Equal(2, DragRaceMenu.tournamentNumber);
		Assert.Equal("stage2btn", DragRaceMenu.comingfor);
	}

	[Fact]
	public void OpponentButtonsFollowTheUnlocksAndTheNextOneStartsItsRace()
	{
		Host.StoryStageOne(2);
		UnityPlayer.Step();
		// Textures are compared by name in the order opponent1 to opponent4 and then the boss, as
		// set up by StoryStageOne(2).
		Assert.Equal(new[] { "state2", "state2", "state1", "state0", "state0" },
			new[] { "opponent1", "opponent2", "opponent3", "opponent4", "stage1btnboss" }.Select(n => Host.Gui(n).texture.name));
		// opponent4 still shows state0, and clicking it keeps the selection scene.
		UnityPlayer.Click("opponent4");
		UnityPlayer.Run(1);
		Assert.Equal("DragRaceSelectRacer", Application.loadedLevelName);
		// opponent3 activates opponentcar2, and GameObject.Find returns null for opponentcar0
		// because Find only returns active objects.
		UnityPlayer.Click("opponent3");
		Assert.True(GameObject.Find("opponentcar2").activeSelf);
		Assert.Null(GameObject.Find("opponentcar0"));
		// The race scene loads between 0.7 s and 0.9 s after the click, with currentOpponentNumber
		// 2 and roadPathIndex 1.
		UnityPlayer.Run(0.7f);
		Assert.Equal("DragRaceSelectRacer", Application.loadedLevelName);
		UnityPlayer.Run(0.2f);
		Assert.Equal(2, multiGuiholder_cyviza.currentOpponentNumber);
		Assert.Equal(1, AllPaths.roadPathIndex);
		Host.Until("MainGame");
		UnityPlayer.Run(0.2f);
		Assert.True(GameObject.Find("Opponent2").activeSelf);
		Host.Race(0.5f);
		Assert.Equal("Opponent", lvlcomplete.winneris);
		// No errors may be logged anywhere along the flow from the stage menu to the finished
		// race.
		Assert.Empty(UnityPlayer.Errors);
	}

	[Fact]
	public void TheChosenCarIsTheOneTheRaceSpawns()
	{
		Host.ModeChoice(2);
		UnityPlayer.Click("quickrace_gui");
		Host.Until("DragRacingUpgrade");
		// next_gui switches the showroom from showcar0 to showcar1.
		UnityPlayer.Click("next_gui");
		Assert.True(GameObject.Find("showcar1").activeSelf);
		Assert.Null(GameObject.Find("showcar0"));
		UnityPlayer.Click("play_gui");
		Assert.True(DragRacingUpgrade.carselected);
		Host.Until("MainGame");
		// One step after MainGame loads, the spawned hero is the clone of HeroCar1, the car shown
		// when play was pressed.
		UnityPlayer.Step();
		Assert.Equal("HeroCar1(Clone)", camfollow.mee.HeroCar.name);
	}
}
