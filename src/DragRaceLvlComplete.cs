/*
 * Drives the post-race results screen: Start shows the winner's title and trophy, fills a
 * two-column scoreboard from static race results, and may slide in an overlay and schedule one
 * popup; Update turns clicks into scene changes. The static failCount is shared state. It counts
 * consecutive story-mode losses, and while a popup is pending or shown it holds a value of 2 or
 * more that turns the menu buttons off until close, buy or OK sets it back to 0. Each scene change
 * stores its target in Loading.levelName, then loads the "loading" scene.
 */
using UnityEngine;

public class DragRaceLvlComplete : MonoBehaviour
{
	GUITexture menu_bg;
	GUITexture home_gui;
	GUITexture achiv_gui;
	GUITexture lead_gui;
	GUITexture store_gui;
	public GUITexture moregames_gui;
	GUITexture play_gui;
	
	GUITexture youwon;
	GUITexture youlost;
	GUITexture enginestalled;
	GUITexture box1;
	GUITexture box2;
	
	GUITexture fshare;
	
	
	GUITexture stage1btn;
	public GUIText PlayerNameIs;
	public GUIText OpponentNameIs;
	
	public GUIText[] scoreboardTexts;
	
	public GUIText[] scoreboardTextsValues;
	
	
	public GameObject[] pagetitle;
	GUITexture trophy;
	public Texture[] GameModeImage;
 	
 	 public GUITexture GameTexture;
	GUITexture add_coins;
	public GameObject flaganim;
	
	public GUITexture popUp2;
	public GUITexture popUp1;
	public GUITexture popUp3;
	public GUITexture popUp4;
	public GUITexture popUp5;
	public GUITexture buyGui;
	public GUITexture transparentGui;
	public GUITexture closeGui;
	public GUITexture ok_gui;
	
	/// <summary>
	/// Static, so it survives scene loads and can count losses across races. The values 3 to 6 mark
	/// which tutorial popup callpopups1 to callpopups4 opened, and the OK handler reads them to
	/// pick the next scene.
	/// </summary>
	public static int failCount = 0;

	// Use this for initialization
	void Start ()
	{
	// Every popup and its buttons start hidden. The click handlers in Update also test enabled, so
	// hidden buttons cannot be hit.
	popUp2.enabled = false;
		buyGui.enabled = false;
		closeGui.enabled = false;
	popUp1.enabled  =false;
	popUp3.enabled=false;
	popUp4.enabled =false;
		popUp5.enabled =false;
	ok_gui.enabled = false;	
		
		iTween.MoveTo(flaganim.gameObject,iTween.Hash("x",18.3f,"y",25f,"delay",1f,"time",0.3f,"easetype","linear"));
	audio.clip = DragRaceMenu.mee.allSounds[14];
	audio.loop = true;
	audio.Play();
	 DragRaceMenu.nameenetered = true;
	
	// Sizes scale with screen width. For example, a 1280 px wide screen gives 42 for the names, 36
	// for the scoreboard labels and 51 for the values.
	int nameFontSize=Screen.width/30;
	PlayerNameIs.fontSize=nameFontSize;
	OpponentNameIs.fontSize=nameFontSize;
	
		menu_bg = GUIItils.FindAndFit("menu_bg");
		home_gui = GUIItils.FindAndFit("home_gui");
		achiv_gui = GUIItils.FindAndFit("achiv_gui");
		lead_gui = GUIItils.FindAndFit("lead_gui");
		store_gui = GUIItils.FindAndFit("store_gui");
		play_gui = GUIItils.FindAndFit("play_gui");
		
		youwon = GUIItils.FindAndFit("youwon");
		youlost = GUIItils.FindAndFit("youlost");
		enginestalled = GUIItils.FindAndFit("enginestalled");
		box1 = GUIItils.FindAndFit("box1");
		box2 = GUIItils.FindAndFit("box2");
		
		fshare = GUIItils.FindAndFit("fshare");
		
		
		
		
		
		trophy = GUIItils.FindAndFit("trophy");
		add_coins = GUIItils.FindAndFit("add_coins");
		
		// pagetitle needs at least three entries: 0 for a win, 1 for a loss and 2 for any other
		// winneris value.
		foreach(GameObject title in pagetitle)
		{
			title.SetActive(false);
		}
		//trophy
		if(lvlcomplete.winneris == "Hero")
		{
			pagetitle[0].SetActive(true);
			// The trophy's x is 0.6 on a win and 0.12 in both other cases.
			trophy.transform.position=new Vector3(0.6f,0.62f,0.2f);
			failCount = 0;
			
			
		}
		else if(lvlcomplete.winneris == "Opponent")
		{
			pagetitle[1].SetActive(true);
			trophy.transform.position=new Vector3(0.12f,0.62f,0.2f);
			
			// Only story-mode losses count; a loss in another mode leaves failCount unchanged.
			if(DragRaceMenu.GameModeis == "storymode")
			{
			failCount = failCount+1;
			
			// Help offer from the second consecutive story loss on. A win, close or buy sets
			// failCount back to 0.
			if(failCount >= 2)
			{
			// The overlay slides to x = -0.06 over 0.3 s after a 1 s delay, and the popup appears
			// at 1.1 s while the overlay is still moving. failCount is already at least 2 here, so
			// the menu buttons in Update stop at once.
			iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",-0.06,"delay",1f,"time",0.3f,"easetype","linear"));
			Invoke("callpopups",1.1f);
			}
			
			}
			
			
		}	
		else
		{
			pagetitle[2].SetActive(true);
			trophy.transform.position=new Vector3(0.12f,0.62f,0.2f);
		}
		
		// Newuser is a tutorial step kept in PlayerPrefs: practice moves it from 0 to 1, quick
		// race from 1 to 2 and from 2 to 3, and story mode from 3 to 4. Each step shows its popup
		// once, and a step only advances in the mode that owns it.
		if(DragRaceMenu.GameModeis == "quickrace")
		{
			if(PlayerPrefs.GetInt(gameEnum.Newuser) == 1)
			{

				PlayerPrefs.SetInt(gameEnum.Newuser,2);

				iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",-0.06,"delay",1f,"time",0.3f,"easetype","linear"));
			// The popup's failCount value is set only when the invoked method runs, so the menu
			// buttons still react during the first 1.1 s.
			Invoke("callpopups2",1.1f);
			}
			else if(PlayerPrefs.GetInt(gameEnum.Newuser) == 2)
			{

				PlayerPrefs.SetInt(gameEnum.Newuser,3);

				iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",-0.06,"delay",1f,"time",0.3f,"easetype","linear"));
			Invoke("callpopups3",1.1f);
			}
			
		}
		
   // tournamentNumber must be a valid index into GameModeImage.
   GameTexture.guiTexture.texture = GameModeImage[DragRaceMenu.tournamentNumber];



if(DragRaceMenu.GameModeis == "practice")
{
	if(PlayerPrefs.GetInt(gameEnum.Newuser) == 0)
	{

		PlayerPrefs.SetInt(gameEnum.Newuser,1);

		iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",-0.06,"delay",1f,"time",0.3f,"easetype","linear"));
	Invoke("callpopups1",1.1f);
	}
}
	 if(DragRaceMenu.GameModeis == "storymode")
		{
		
		print(" stage playing " +DragRaceMenu.StagesCleared);
		
		if(PlayerPrefs.GetInt(gameEnum.Newuser) == 3)
		{

				PlayerPrefs.SetInt(gameEnum.Newuser,4);

				iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",-0.06,"delay",1f,"time",0.3f,"easetype","linear"));
			Invoke("callpopups4",1.1f);
			}
			
		}
		







	
		
		
		// scoreboardTexts needs at least 11 entries (0 to 5 for the player and totals, 6 to 10 for
		// the opponent), and scoreboardTextsValues needs at least 8 (0 to 3 for the player, 4 to 7
		// for the opponent).
		foreach(GUIText label in scoreboardTexts)
		{
			label.fontSize = Screen.width/35;
			}
			
			foreach(GUIText value in scoreboardTextsValues)
		{
			value.fontSize = Screen.width/25;
			}
			
			scoreboardTexts[0].text = "Time";
			scoreboardTextsValues[0].text = ""+lvlcomplete.herocompletedtime;
			
			scoreboardTexts[1].text = "Speed";
			scoreboardTextsValues[1].text = ""+carControlls.MaxSpeedGained;
			
			
			scoreboardTexts[2].text = "Good Shifts";
			scoreboardTextsValues[2].text = ""+multitouch.goodshiftCount;
			
			scoreboardTexts[3].text = "Perfect Shifts";
			scoreboardTextsValues[3].text = ""+multitouch.perfectshiftCount;
			
			scoreboardTexts[4].text = "Reward $"+lvlcomplete.RewardEarned;
			
			scoreboardTexts[5].text = "$"+DragRaceMenu.TotalCoins;
			
			// The opponent's shift counts come from Random.Range, not from a counter like the
			// player's.
			int randFast = Random.Range(1,2);
			int randperfect = Random.Range(3,4);
			
			scoreboardTexts[6].text = "Time";
			scoreboardTextsValues[4].text = ""+lvlcomplete.opponentcompletedtime;
			
			scoreboardTexts[7].text = "Speed";
			scoreboardTextsValues[5].text = ""+EnemyAi.Maxenemyspeed;
			
			
			scoreboardTexts[8].text = "Good Shifts";
			scoreboardTextsValues[6].text = ""+randFast;
			
			scoreboardTexts[9].text = "Perfect Shifts";
			scoreboardTextsValues[7].text = ""+randperfect;
			
			scoreboardTexts[10].text = "Reward $"+lvlcomplete.opponentRewardEarned;
			
			
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);			
		}
		
		
		/// <summary>
		/// Story tutorial popup; the value 6 tells the OK handler not to load a scene.
		/// </summary>
		void callpopups4()
		{
			failCount = 6;
			
			popUp5.enabled =true;
			ok_gui.enabled = true;
		}
		
			/// <summary>
			/// The value 5 makes OK open the upgrade screen.
			/// </summary>
			void callpopups3()
		{
			failCount = 5;
			
			popUp4.enabled =true;
			ok_gui.enabled = true;
		}
		/// <summary>
		/// The value 4 makes OK open the upgrade screen.
		/// </summary>
		void callpopups2()
		{
			failCount = 4;
			
			popUp3.enabled =true;
			ok_gui.enabled = true;
		}
		
		/// <summary>
		/// The value 3 makes OK load MainGame.
		/// </summary>
		void callpopups1()
		{
			failCount = 3;
			
			popUp1.enabled =true;
			ok_gui.enabled = true;
			
		}
		
		
		
		/// <summary>
		/// Help offer after repeated story losses. Unlike the tutorial popups, it uses the close
		/// and buy buttons and leaves failCount at the loss count.
		/// </summary>
		void callpopups()
		{
			popUp2.enabled =true;
		closeGui.enabled = true;
		buyGui.enabled = true;
		}
		
		
		
	
	
	// Update is called once per frame
	void Update (){
			
		
		// Menu buttons respond only when no popup is pending. This block runs before the popup
		// handlers below reset failCount, so the click that closes a popup is not also taken by a
		// button under it. The checks are separate ifs, so overlapping rects would all fire.
		if ( Input.GetMouseButtonDown(0) && failCount <= 1)
		{
			
			print("storegui "+store_gui);
			if ( store_gui.GetScreenRect().Contains(Input.mousePosition) )
			{
				
				
		
				DragRaceMenu.comingfor = "Storepage";
				Loading.levelName = "DragRacingMenu";
					Application.LoadLevel("loading");
				
			}
			if ( home_gui.GetScreenRect().Contains(Input.mousePosition) )
			{
				
				DragRaceMenu.comingfor = "homepage";
				Loading.levelName = "DragRacingMenu";
					Application.LoadLevel("loading");
				
			}
			
			if ( moregames_gui.GetScreenRect().Contains(Input.mousePosition) )
			{
				
				
				
				PromiseAdsManager.Instance.ShowMoreGamesNew();
				
			}
			
			
			
			if ( fshare.GetScreenRect().Contains(Input.mousePosition) )
			{
				IntegerMoreGames.Share();
			}
				
				
			if ( play_gui.GetScreenRect().Contains(Input.mousePosition) )
			{
				
		if(DragRaceMenu.GameModeis == "storymode")
		{
		Loading.levelName = "DragRaceSelectRacer";
				
			Application.LoadLevel("loading");
		}
		else if(DragRaceMenu.GameModeis == "practice")
		{
		Loading.levelName = "DragRacingUpgrade";
				Application.LoadLevel("loading");
					DragRacingUpgrade.carselected = false;
		}
		else
		{
			DragRacingUpgrade.carselected = false;
		
			// While the tutorial step is 2, set by the first quick-race popup, Play from a quick
			// race or any other mode leads to the upgrade screen. Otherwise it leads to the mode
			// choice in the menu.
			if(PlayerPrefs.GetInt(gameEnum.Newuser) == 2)
				{
		Loading.levelName = "DragRacingUpgrade";
				
			Application.LoadLevel("loading");
		}
		else
		{
		DragRaceMenu.comingfor = "gamemode";
		Loading.levelName = "DragRacingMenu";
				Application.LoadLevel("loading");
		}
		}
				
				
				
				
				
				
				
		
				
			}
			// add_coins is also checked for enabled, unlike the other menu buttons.
			if ( add_coins.GetScreenRect().Contains(Input.mousePosition) && add_coins.enabled)
			{

				DragRaceMenu.comingfor = "Storepage";
				Loading.levelName = "DragRacingMenu";
					Application.LoadLevel("loading");
				
			}

		}



	if ( Input.GetMouseButtonDown(0) )
		{
			
			// Slides the overlay off to x = 1. Resetting failCount to 0 ends the streak and turns
			// the menu buttons back on.
			if(closeGui.GetScreenRect().Contains(Input.mousePosition) && closeGui.enabled)
			{
			iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",1,"delay",0,"time",0.3f,"easetype","linear"));
			popUp2.enabled =false;
			closeGui.enabled = false;
			buyGui.enabled = false;
			failCount = 0;
			}
			
			
		
				
				// Closes the offer the same way as the close button, then opens the upgrade
				// screen.
				if(buyGui.GetScreenRect().Contains(Input.mousePosition) && buyGui.enabled)
			{
			iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",1,"delay",0,"time",0.3f,"easetype","linear"));
				popUp2.enabled =false;
			closeGui.enabled = false;
			buyGui.enabled = false;
			failCount = 0;
			
				Loading.levelName = "DragRacingUpgrade";
				Application.LoadLevel("loading");
			}
			
			if(ok_gui.GetScreenRect().Contains(Input.mousePosition) && ok_gui.enabled)
			{
				// failCount is copied before it is reset, so the check below still knows which
				// popup was open.
				int shownPopup = failCount;
				
				// For example, after the second quick-race popup failCount is 5, so OK targets
				// DragRacingUpgrade. The practice popup (3) and the story popup (6) target
				// MainGame.
				if(failCount == 4 || failCount == 5)
				{
					Loading.levelName = "DragRacingUpgrade";
				}
				else
				{
					Loading.levelName = "MainGame";
				}
														
				iTween.PunchScale(ok_gui.transform.guiTexture.gameObject , iTween.Hash("x",0.05f,"y",0.05f,"time",1));			
				iTween.MoveTo(transparentGui.gameObject,iTween.Hash("x",1,"delay",0,"time",0.3f,"easetype","linear"));
				popUp1.enabled =false;
				popUp3.enabled=false;
				popUp4.enabled =false;
				popUp5.enabled =false;
				ok_gui.enabled = false;
				failCount = 0;
				
				multitouch.learnMode = false;
				
				// For the story popup (6) no scene is loaded: the overlay closes and, with
				// failCount at 0, the results screen stays usable. Every other popup switches the
				// mode to quick race and loads.
				if(shownPopup != 6)
				{
					DragRaceMenu.GameModeis = "quickrace";
				
				Application.LoadLevel("loading");
				}
			
			}
		}
	}
	
	
	
	
	
	
}
