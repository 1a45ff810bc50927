/*
 * Opens DragRacingLevelComplete directly with a chosen game mode, winner and saved Newuser step,
 * then checks the tutorial popups, the fail help and where each button leads. Results runs the
 * menu for one step, writes those three values and only then loads the results scene. On a win the
 * Newuser step moves up by one in each case checked: 0 to 1, 1 to 2 and 3 to 4.
 */
using UnityEngine;
using Xunit;

public class ResultsTests
{
	/// <summary>The results screen after a race in the given mode, the menu having been shown first as in every session.</summary>
	static DragRaceLvlComplete Results(string mode, string winner, int newuser)
	{
		Host.Fresh();
		UnityPlayer.Load("DragRacingMenu");
		UnityPlayer.Step();
		// These values are written after the menu frame, so anything the menu sets on start is
		// replaced before the results scene loads.
		PlayerPrefs.SetInt(gameEnum.Newuser, newuser);
		DragRaceMenu.GameModeis = mode;
		lvlcomplete.winneris = winner;
		UnityPlayer.Load("DragRacingLevelComplete");
		UnityPlayer.Step();
		return Host.Find<DragRaceLvlComplete>();
	}

	[Fact]
	public void TheTutorialStepsMoveOnAndTheirOkGoesWhereItShould()
	{
		var r = Results("practice", "Hero", 0);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.Newuser));
		// The tutorial popup is up by 1.2 s.
		UnityPlayer.Run(1.2f);
		Assert.True(r.popUp1.enabled);
		multitouch.learnMode = true;
		// ok_gui on the practice popup clears learnMode and switches the mode to quickrace before
		// MainGame loads.
		UnityPlayer.Click("ok_gui");
		Assert.False(multitouch.learnMode);
		Assert.Equal("quickrace", DragRaceMenu.GameModeis);
		Host.Until("MainGame");

		r = Results("quickrace", "Hero", 1);
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.Newuser));
		UnityPlayer.Run(1.2f);
		Assert.True(r.popUp3.enabled);

		r = Results("storymode", "Hero", 3);
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.Newuser));
		UnityPlayer.Run(1.2f);
		Assert.True(r.popUp5.enabled);
		// The story popup's ok only hides it, and the mode and the scene stay the same.
		UnityPlayer.Click("ok_gui");
		UnityPlayer.Run(0.5f);
		Assert.False(r.popUp5.enabled);
		Assert.Equal("storymode", DragRaceMenu.GameModeis);
		Assert.Equal("DragRacingLevelComplete", Application.loadedLevelName);
	}

	[Fact]
	public void ASecondStoryLossOffersHelpThatBlocksTheButtonsUntilClosed()
	{
		// One story loss shows no help popup, but loading the results again for a second loss
		// does, so the loss count carries over between loads.
		var r = Results("storymode", "Opponent", 4);
		UnityPlayer.Run(1.2f);
		Assert.False(r.popUp2.enabled);
		UnityPlayer.Load("DragRacingLevelComplete");
		UnityPlayer.Run(1.2f);
		r = Host.Find<DragRaceLvlComplete>();
		Assert.True(r.popUp2.enabled);
		// While popUp2 is open, home_gui does not leave the scene.
		UnityPlayer.Click("home_gui");
		UnityPlayer.Step();
		Assert.Equal("DragRacingLevelComplete", Application.loadedLevelName);
		UnityPlayer.Click("closeGui");
		Assert.False(r.popUp2.enabled);
		// closeGui resets failCount to 0 as well as hiding the popup.
		Assert.Equal(0, DragRaceLvlComplete.failCount);
		UnityPlayer.Click("home_gui");
		Host.Until("DragRacingMenu");
	}

	[Fact]
	public void TheTitleFollowsTheWinnerAndTheButtonsGoWhereTheyShould()
	{
		Results("quickrace", "Hero", 4);
		Assert.True(GameObject.Find("pagetitle0").activeSelf);
		Assert.Equal(0.6f, Host.Gui("trophy").transform.position.x);
		UnityPlayer.Click("fshare");
		UnityPlayer.Click("moregames_gui");
		// fshare counts one share, and moregames_gui asks for the more-games ad.
		Assert.Equal(1, IntegerMoreGames.shares);
		Assert.Contains("more games", PromiseAdsManager.asked);
		UnityPlayer.Click("home_gui");
		Host.Until("DragRacingMenu");
		// Each results button leaves its own comingfor for the menu: homepage here, then Storepage
		// and gamemode below.
		Assert.Equal("homepage", DragRaceMenu.comingfor);

		// A winner that is neither Hero nor Opponent shows title 2.
		Results("quickrace", "checkingwinner", 4);
		Assert.True(GameObject.Find("pagetitle2").activeSelf);
		UnityPlayer.Click("store_gui");
		Host.Until("DragRacingMenu");
		Assert.Equal("Storepage", DragRaceMenu.comingfor);

		Results("quickrace", "Hero", 4);
		UnityPlayer.Click("play_gui");
		Host.Until("DragRacingMenu");
		Assert.Equal("gamemode", DragRaceMenu.comingfor);

		// In story mode play_gui goes to DragRaceSelectRacer instead of the menu.
		Results("storymode", "Hero", 4);
		UnityPlayer.Click("play_gui");
		Host.Until("DragRaceSelectRacer");
	}
}
