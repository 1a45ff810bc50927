/*
 * Runs a game's menu scene. Title, home, mode select, store and story stage screens all share one
 * set of GUITextures, and BgTextures.bgNum records which screen is current. Start reads saved
 * coins and progress from PlayerPrefs, hides every texture, then picks the first screen from the
 * static comingfor string. Every screen change goes through resetButtons, which fades buttons out
 * and blocks taps, and its enablecam coroutine, which 0.4 s later turns on and fades in the
 * buttons for the new screen. Update polls mouse button 0 and hit-tests it against button rects to
 * switch screens, start a purchase through GoogleIAB.purchaseProduct, or set Loading.levelName and
 * load the loading scene. The Newuser pref drives a tutorial of dimmed modes, a pulsing practice
 * button and pop1 or pop2 with an OK button.
 */
using UnityEngine;
using System.Collections;
using System;

public class DragRaceMenu : MonoBehaviour {

    /// <summary>
    /// Purchase buttons for the store screen. Update starts a purchase from one only while its
    /// alpha is exactly 1, using allSkus index 0 for noads through 4 for hugebuy.
    /// </summary>
    public GUITexture noads, minibuy, superbuy, ultrabuy, hugebuy;

    GUITexture menu_bg;
    GUITexture home_gui, settings_gui, store_gui, upgrade_gui;
    GUITexture homeOver_gui, settingsOver_gui, storeOver_gui, upgradeOver_gui;
    GUITexture moregames_gui, play_gui,BribeviaLogo;
    GUITexture quickrace_gui, practice_gui, storymode_gui;
    GUITexture Note, stage1btn, stage2btn, stage3btn, stage4btn;

    GUITexture buycoins_gui, freecoins_gui;

    /// <summary>
    /// Store panel textures, used by position. buycoinsgui fades entries 0 to 8 in and hides the
    /// rest. The free coins tab hides 0 to 12 and fades in 13 onward, so entries 9 to 12 show in
    /// neither tab.
    /// </summary>
    public GUITexture[] Menu_Textures;
    public static TouchScreenKeyboard keyboard;
    public GUITexture bg_gui;
    GUITexture  CoinsBuy_gui;
    public GUIText AvailableCons_txt;
  
    /// <summary>
    /// Mode chosen in this menu: quickrace, practice or storymode, set before a scene load or on
    /// opening the stage screen. This class writes it but never branches on it.
    /// </summary>
    public static string GameModeis = "none";
    public static int CarGardeNum = 1;

    /// <summary>
    /// Picks the entry screen in Start: logo, gamemode, selecttournment, homepage, Storepage or
    /// settingspage. Start never resets it. The stage buttons set it to stage1btn through stage4btn
    /// before loading, and a value outside the six starts no screen in Start.
    /// </summary>
    public static string comingfor = "logo";
    /// <summary>
    /// OpponentsClearedNum is loaded from the UnlockedLevels pref in Start, and it gates stages 2,
    /// 3 and 4 at 5, 10 and 15. StagesCleared is not touched in this class.
    /// </summary>
    public static int OpponentsClearedNum = 0,StagesCleared = 0;


    /// <summary>
    /// The logo tap in Update only works while nameenetered is true and this still holds its
    /// default text.
    /// </summary>
    public static string playerName = "Please Enter Your Name";
    public static bool nameenetered = false;
    
    /// <summary>
    /// Start overwrites this with the DTotalCoins pref, and GetInt returns 0 when that key is
    /// missing, so 30000 only lasts until the first Start. enablecam shows it as "$" followed by
    /// the value.
    /// </summary>
    public static float TotalCoins = 30000;
    GUITexture strip_line, settingsbg;

    public GameObject buyCoins_go, freecoins_go;
    GUITexture taptocontinue;

    GUITexture blackStrip, blackStrip_1, yellow_line2, yellow_line,title_bg, drag, racing,dd3;

    /// <summary>
    /// Twenty values, none of them read in this class.
    /// </summary>
    public static int[] storyModeRewards = new int[] {5000,7500,10000,12000,15000,4500,5000,5000,5500,7000,6000,6000,6500,7000,8000,7500,8000,8000,9000,10000};
    /// <summary>
    /// Story stage picked on the stage screen, 1 to 4. Start resets it to 0.
    /// </summary>
    public static int tournamentNumber = 0;

    private bool enablebuttons = true;
    private bool showRotater;
    /// <summary>
    /// While true, Update skips its main tap block and only pop_ok reacts. It is set when pop1 or
    /// pop2 opens and cleared by the OK on pop2.
    /// </summary>
    private bool inpopUp;
    private float angle = 10f;

    /// <summary>
    /// First-run marker. Only when the Newuser key is absent does it store 0 and turn learnMode on.
    /// On later runs the key is left alone and learnMode stays false, as Start set it.
    /// </summary>
    private void checkplayerprefs()
    {
        if (!PlayerPrefs.HasKey(gameEnum.Newuser))
        {
            PlayerPrefs.SetInt(gameEnum.Newuser, 0);
            multitouch.learnMode = true;
        }
       
    }

   
	/// <summary>
	/// Order matters: learnMode is cleared before checkplayerprefs so that only a first run ends
	/// up with it set.
	/// </summary>
	private void Start()
	{
		// GetInt yields 0 for an absent key, and the float field then holds that int value.
		TotalCoins = PlayerPrefs.GetInt(gameEnum.DTotalCoins);
		// Writes the value straight back, which also creates the key as 0 on a first run. For
		// example, a stored 1200 becomes the string "1200" and is stored again as 1200.
		PlayerPrefs.SetInt(gameEnum.DTotalCoins, int.Parse(string.Empty + TotalCoins));
        print(PlayerPrefs.GetInt(gameEnum.vehiclebuyed[1])+" :: carssss buyed: "+ PlayerPrefs.GetInt(gameEnum.vehiclebuyed[2]));

        // The tutorial popups, their OK button and the dimming backdrop start hidden. Within this
        // class, only the Newuser paths in Update and callStorymode enable them.
        transparentbg.enabled = false;
        pop1.enabled = false;
        pop2.enabled = false;
        pop_ok.enabled = false;
        // Static handle to the running menu, replaced whenever a menu instance starts.
        mee = this;
        DragRacingUpgrade.carselected = false;
        multitouch.learnMode = false;

        // Kept inactive until the store opens through CoinsBuy_gui or the Storepage entry path.
        buyCoins_go.SetActive(false);
        freecoins_go.SetActive(false);
        checkplayerprefs();
        print("new user?? "+PlayerPrefs.GetInt(gameEnum.Newuser));
        tournamentNumber = 0;
         OpponentsClearedNum = PlayerPrefs.GetInt(gameEnum.UnlockedLevels);

      menu_bg = GUIItils.FindAndFit("menu_bg");
      home_gui = GUIItils.FindAndFit("home_gui");  
        settingsbg = GUIItils.FindAndFit("settingsbg");
      store_gui = GUIItils.FindAndFit("store_gui");
      settings_gui = GUIItils.FindAndFit("settings_gui");
      upgrade_gui = GUIItils.FindAndFit("upgrade_gui");
      moregames_gui = GUIItils.FindAndFit("moregames_gui");
      play_gui = GUIItils.FindAndFit("play_gui");
      homeOver_gui = GUIItils.FindAndFit("homeOver_gui");
      settingsOver_gui = GUIItils.FindAndFit("settingsOver_gui"); 
      storeOver_gui = GUIItils.FindAndFit("storeOver_gui");
      upgradeOver_gui = GUIItils.FindAndFit("upgradeOver_gui");
      BribeviaLogo = GUIItils.FindAndFit("BribeviaLogo");
      quickrace_gui = GUIItils.FindAndFit("quickrace_gui");
      practice_gui = GUIItils.FindAndFit("practice_gui");
      storymode_gui= GUIItils.FindAndFit("storymode_gui");
      Note=GUIItils.FindAndFit("Note");
        CoinsBuy_gui = GUIItils.FindAndFit("CoinsBuy_gui");
        stage1btn = GUIItils.FindAndFit("stage1btn");
        stage2btn = GUIItils.FindAndFit("stage2btn");
        stage3btn = GUIItils.FindAndFit("stage3btn");
        stage4btn = GUIItils.FindAndFit("stage4btn");

        buycoins_gui = GUIItils.FindAndFit("buycoins_gui");
        freecoins_gui = GUIItils.FindAndFit("freecoins_gui");
        strip_line = GUIItils.FindAndFit("strip_line");
		blackStrip = GUIItils.FindAndFit("blackStrip");
		blackStrip_1 = GUIItils.FindAndFit("blackStrip_1");
		yellow_line = GUIItils.FindAndFit("yellow_line");
		yellow_line2 = GUIItils.FindAndFit("yellow_line2");
		title_bg = GUIItils.FindAndFit("title_bg");
		drag = GUIItils.FindAndFit("drag");
		racing = GUIItils.FindAndFit("racing");
		dd3 = GUIItils.FindAndFit("dd3");
        taptocontinue = GUIItils.FindAndFit("taptocontinue");
  
        // On a 1920 by 1080 screen this gives x 1280, y 540 and a 160 by 160 square.
        wheelPosition = new Rect(Screen.width/1.5f,Screen.height/2,Screen.width/12,Screen.width/12);
		// Integer division: a 1920 pixel wide screen gives 1920 / 23 = 83.
		AvailableCons_txt.fontSize = Screen.width / 23; 
     
        // Everything starts fully transparent, so the later fades in enablecam and showTitle run
        // up from 0 and nothing pops in at full alpha.
        iTween.FadeTo(home_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(settings_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(store_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(upgradeOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(homeOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(settingsOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(storeOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(menu_bg.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(upgrade_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(moregames_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(play_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(stage1btn.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(stage2btn.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(stage3btn.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(stage4btn.gameObject, iTween.Hash("alpha", 0, "time", 0));
		
		
        iTween.FadeTo(buycoins_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(freecoins_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));


        // The store panel entries start hidden too. buycoinsgui or the free coins tab brings back
        // the right group.
        foreach (GUITexture menyTex in Menu_Textures)
        {
            iTween.FadeTo(menyTex.gameObject, iTween.Hash("alpha", 0, "time", 0));
        }

       
        // Logo path timing: the logo stays for 2 s, then ShowMenu brings up the title and home
        // screen. swapSound plays clip 1 at 2.5 s, and ShowMenu replaces it with looping clip 0 at
        // 3 s.
        if (comingfor == "logo")
        {
            print("aaa");
            Invoke("swapSound", 2.5F);
            StartCoroutine("ShowMenu");
        }
        else if (comingfor == "gamemode")
        {
            // The other entry paths skip the logo. swapSound plays clip 1 once at 0.1 s, and
            // switchtoSound replaces it with looping clip 0 at 1 s.
            BribeviaLogo.enabled = false;
                        StartCoroutine("Showgamemode");

            Invoke("swapSound", 0.1f);
            StartCoroutine(switchtoSound(0, true, 1.0f));
        }
        else if (comingfor == "selecttournment")
        {
            BribeviaLogo.enabled = false;
            StartCoroutine("Showselecttournment");

            Invoke("swapSound", 0.1f);
            StartCoroutine(switchtoSound(0, true, 1.0f));
        }
        else if (comingfor == "homepage")
        {
            // homepage and settingspage do the same thing: both land on the home screen with the
            // title shown.
            BribeviaLogo.enabled = false;
            resetButtons(0, homeOver_gui, home_gui);
            showTitle();
            
            Invoke("swapSound", 0.1f);
            StartCoroutine(switchtoSound(0, true, 1.0f));
        }
     
        else if (comingfor == "Storepage")
        {
            // Opens the store the same way as the CoinsBuy tap in Update. ShowInapps fires at 0.5
            // s, after enablecam's 0.4 s step, so the buy coins panel comes up once the screen
            // switch is done.
            BribeviaLogo.enabled = false;
            buyCoins_go.SetActive(true); freecoins_go.SetActive(true);
            resetButtons(2, home_gui, store_gui);
            CoinsBuy_gui.guiTexture.enabled = false;
            Invoke("ShowInapps", 0.5f);
           
            Invoke("swapSound", 0.1f);
            StartCoroutine(switchtoSound(0, true, 1.0f));
        }
        else if (comingfor == "settingspage")
        {
            BribeviaLogo.enabled = false;
            resetButtons(0, homeOver_gui, home_gui);
            showTitle();
     
            Invoke("swapSound", 0.1f);
            StartCoroutine(switchtoSound(0, true, 1.0f));
        }

        // Runs whatever comingfor held.
        PromiseAdsManager.Instance.ShowAd(GameState.MENU);

    }
    /// <summary>
    /// Plays clip 1 once. On each of Start's entry paths, a later switch to looping clip 0 replaces
    /// it within a second.
    /// </summary>
    void swapSound()
    {
        audio.clip = allSounds[1];
        audio.loop = false;
        audio.Play();
    }
    

    /// <summary>
    /// Tutorial overlay. pop1 shows on mode select while Newuser is 0, and pop2 shows on the stage
    /// screen while Newuser is 3. pop_ok closes either one, and transparentbg dims the screen
    /// behind them.
    /// </summary>
    public GUITexture transparentbg, pop1,pop2,pop_ok;

    /// <summary>
    /// Slides the strips, yellow lines and title pieces into place with delays from 0 to 0.8 s, so
    /// the strips land first. rotateIt sets showRotater 1 s after the call.
    /// </summary>
    void showTitle()
    {
        iTween.MoveTo(blackStrip.gameObject, iTween.Hash("y", 0.98F, "time", 0.3f));
        iTween.MoveTo(blackStrip_1.gameObject, iTween.Hash("y", -0.09F, "time", 0.3f));
        iTween.MoveTo(yellow_line.gameObject, iTween.Hash("x", 0.043F,"y",0F, "delay", 0.5F, "time", 0.3f));
        iTween.MoveTo(yellow_line2.gameObject, iTween.Hash("x", 0.135F, "y", 0F, "delay", 0.7F, "time", 0.3f));

        iTween.MoveTo(title_bg.gameObject, iTween.Hash("x", 0.21F, "delay", 0.6F, "time", 0.2f));
        iTween.MoveTo(drag.gameObject, iTween.Hash("x", -0.06F, "delay", 0.7F, "time", 0.5f, "easetype", "easeOutBack"));
		iTween.RotateTo(drag.gameObject, iTween.Hash("x", 0.26F, "delay", 0.7F, "time", 0.5f, "easetype", "easeOutBack"));

        iTween.MoveTo(racing.gameObject, iTween.Hash("x", 0.12F,  "delay", 0.7F, "time", 0.5f, "easetype", "easeOutBack"));
		
		iTween.MoveTo(taptocontinue.gameObject, iTween.Hash("x", 0.75F,  "delay", 0.6F, "time", 0.2f));



        iTween.MoveTo(dd3.gameObject, iTween.Hash("x", 0.69F, "delay", 0.8F, "time", 0.5f));
        iTween.MoveTo(dd3_rot.gameObject, iTween.Hash("z",0.18F,"delay",0.8F,"time",0.4f));
        Invoke("rotateIt",1f);
    }
    void rotateIt() {
        showRotater = true;
    }

    /// <summary>
    /// Sends the same objects off screen. Most use time 0, so they leave at once, while the strips
    /// take 0.3 s.
    /// </summary>
    void hideTitle()
    {
        iTween.MoveTo(blackStrip.gameObject, iTween.Hash("y", 1F, "time", 0.3f));
        iTween.MoveTo(blackStrip_1.gameObject, iTween.Hash("y", -1f, "time", 0.3f));
        iTween.MoveTo(yellow_line.gameObject, iTween.Hash("x", 0.68F, "y", 1.1F, "delay", 0F, "time", 0.3f));
        iTween.MoveTo(yellow_line2.gameObject, iTween.Hash("x", -0.38F, "y", -1.2F, "delay", 0F, "time", 0.3f));

        iTween.MoveTo(title_bg.gameObject, iTween.Hash("x", 1.8F, "delay", 0f, "time", 0.2f));
        iTween.MoveTo(drag.gameObject, iTween.Hash("x", -1F, "delay", 0f, "time", 0f, "easetype", "easeOutBack"));

        iTween.MoveTo(racing.gameObject, iTween.Hash("x", 1.8F, "delay", 0f, "time", 0f, "easetype", "easeOutBack"));
		
		
		iTween.MoveTo(taptocontinue.gameObject, iTween.Hash("x", 1.8F,  "delay", 0f, "time", 0f));




        iTween.MoveTo(dd3.gameObject, iTween.Hash("x", 1.6F, "delay", 0f, "time", 0.5f));
        iTween.MoveTo(dd3_rot.gameObject, iTween.Hash("z", 6F, "delay", 0f, "time", 0.4f));
        showRotater = false;
    }
    /// <summary>
    /// Logo path: after 2 s the title and home screen come up, and 1 s later looping clip 0
    /// replaces whatever swapSound started.
    /// </summary>
    IEnumerator ShowMenu()
    {
        yield return new WaitForSeconds(2F);
        print("logo off");
        showTitle();
        BribeviaLogo.enabled = false;
        resetButtons(0, homeOver_gui, home_gui);
        yield return new WaitForSeconds(1F);
        audio.clip = allSounds[0];
        audio.loop = true;
        audio.Play();
    }
    /// <summary>
    /// Entry to mode select after a 1 s wait. When enablecam runs, homeOver_gui is shown and
    /// play_gui hidden.
    /// </summary>
    IEnumerator Showgamemode()
    {
      
        yield return new WaitForSeconds(1F);
        resetButtons(3, homeOver_gui, play_gui);

    }
	
	/// <summary>
	/// Opens the stage screen 0.2 s after Start, through the same callStorymode the story mode
	/// button uses.
	/// </summary>
	IEnumerator Showselecttournment()
    {
      print(" shiw yournmeny");
        yield return new WaitForSeconds(0.2f);
        callStorymode();
    }


    /// <summary>
    /// Common screen switch. It hides every button and starts a 0.1 s fade out, then enablecam
    /// builds screen screenNum 0.4 s later. Input stays blocked until then, so a second tap
    /// can't hit half faded buttons.
    /// </summary>
    void resetButtons(int screenNum, GUITexture guiA, GUITexture guiB)
    {

        // Hover variants, the strip, the settings backdrop and the coin display are cleared at
        // once. enablecam turns back on only what the new screen needs.
        homeOver_gui.enabled = false;
        settingsOver_gui.enabled = false;
        storeOver_gui.enabled = false;
        upgradeOver_gui.enabled = false;
        strip_line.enabled = false;
        settingsbg.enabled = false;
        CoinsBuy_gui.guiTexture.enabled = false;
        AvailableCons_txt.text = string.Empty;
        // store_gui and upgrade_gui are re-enabled here, so whichever of them is not passed as
        // guiB stays shown. enablecam then disables guiB.
        store_gui.enabled = true;
        upgrade_gui.enabled = true;
        play_gui.enabled = false;


        // Navigation and mode buttons fade out over 0.1 s, well before enablecam starts their 0.8
        // s fade in at 0.4 s.
        iTween.FadeTo(quickrace_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(storymode_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(practice_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(Note.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));

        iTween.FadeTo(home_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(settings_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(store_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(upgradeOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(homeOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(settingsOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(storeOver_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(menu_bg.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(upgrade_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(moregames_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(play_gui.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));
        iTween.FadeTo(BribeviaLogo.gameObject, iTween.Hash("alpha", 0, "time", 0.1f));


        // Stage buttons and the store panel vanish at once instead, so that callStorymode and
        // buycoinsgui can fade them up from 0.
        iTween.FadeTo(stage1btn.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(stage2btn.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(stage3btn.gameObject, iTween.Hash("alpha", 0, "time", 0));
        iTween.FadeTo(stage4btn.gameObject, iTween.Hash("alpha", 0, "time", 0));



        foreach (GUITexture menyTex in Menu_Textures)
        {
            iTween.FadeTo(menyTex.gameObject, iTween.Hash("alpha", 0, "time", 0));
        }
        // Cleared by enablecam. While set, Update ignores its main button block, but the logo tap
        // and the popup OK don't check it.
        disablebuttons = true;
       StartCoroutine(enablecam(screenNum,guiA,guiB));
    }
    bool disablebuttons;
    /// <summary>
    /// Runs 0.4 s after resetButtons. It publishes screenNum as BgTextures.bgNum, which the tap
    /// checks in Update test, then shows guiA and hides guiB. For example, resetButtons(0,
    /// homeOver_gui, home_gui) shows homeOver_gui in place of home_gui.
    /// </summary>
    IEnumerator enablecam(int screenNum, GUITexture guiA, GUITexture guiB)
    {
        yield return new WaitForSeconds(0.4f);
        disablebuttons = false;
        BgTextures.bgNum = screenNum;

        guiA.enabled = true;
        guiB.enabled = false;

        quickrace_gui.guiTexture.enabled = false;
        storymode_gui.guiTexture.enabled = false;
        practice_gui.guiTexture.enabled = false;
        Note.guiTexture.enabled = false;

        // settings_gui goes on for every screen, but on screen 0 Update hides it again each frame
        // once taps are live.
        settings_gui.enabled = true;
        AvailableCons_txt.text = "$" + TotalCoins;


		// Screens 1 and 2 hide play_gui, and only screen 1 offers CoinsBuy_gui.
		if (BgTextures.bgNum == 1|| BgTextures.bgNum == 2)
		{
			play_gui.enabled = false;
			if (BgTextures.bgNum == 1)
			{
				CoinsBuy_gui.guiTexture.enabled = true;
			}
		}
		else if (BgTextures.bgNum == 0)
        {
            // Home screen: play_gui on, and no coin count shown.
            play_gui.enabled = true;
            CoinsBuy_gui.guiTexture.enabled = false;
            AvailableCons_txt.text = string.Empty;
        }
        else if (BgTextures.bgNum == 3)
        {
            CoinsBuy_gui.guiTexture.enabled = true;
            quickrace_gui.guiTexture.enabled = true;
            storymode_gui.guiTexture.enabled = true;
            practice_gui.guiTexture.enabled = true;
            Note.guiTexture.enabled = true;

            // The mode buttons slide in one after another with delays of 0.3, 0.6 and 0.8 s, and
            // the Note follows at 0.4 s.
            iTween.MoveTo(practice_gui.gameObject, iTween.Hash("x", 0.1F, "delay", 0.3F, "time", 0.3f, "easetype", "easeOutBack"));
            iTween.MoveTo(quickrace_gui.gameObject, iTween.Hash("x", 0.4F, "delay", 0.6F, "time", 0.3f, "easetype", "easeOutBack"));
            iTween.MoveTo(storymode_gui.gameObject, iTween.Hash("x", 0.7F, "delay", 0.8F, "time", 0.3f, "easetype", "easeOutBack"));
            iTween.MoveTo(Note.gameObject, iTween.Hash("x", 0.18F, "delay", 0.4F, "time", 0.4f, "easetype", "easeOutBack"));

            iTween.FadeTo(practice_gui.gameObject, iTween.Hash("alpha", 0.5F, "time", 0.8F));
            iTween.FadeTo(Note.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
            // With Newuser 0 or learnMode set, quick race and story mode dim to 0.05, and practice
            // starts a pulse that LookAfterMoving keeps going.
            if(PlayerPrefs.GetInt(gameEnum.Newuser)==0 || multitouch.learnMode)
            {
                iTween.FadeTo(quickrace_gui.gameObject, iTween.Hash("alpha", 0.05F, "delay", 0.3F, "time", 0.2f));
                iTween.FadeTo(storymode_gui.gameObject, iTween.Hash("alpha", 0.05F, "delay", 0.3F, "time", 0.2f));
                iTween.ScaleTo(practice_gui.gameObject, iTween.Hash("x", 0.06F, "y", 0.06F, "delay", 0.8F, "time", 0.6f, "easetype", "linear","oncomplete","LookAfterMoving","oncompletetarget",gameObject));

            }
            else if (PlayerPrefs.GetInt(gameEnum.Newuser) == 1)
            {
                // Newuser 1 dims only story mode, which Update also refuses until Newuser reaches
                // 2.
                iTween.FadeTo(storymode_gui.gameObject, iTween.Hash("alpha", 0.05F, "time", 0.8F));
                iTween.FadeTo(quickrace_gui.gameObject, iTween.Hash("alpha", 0.5F, "time", 0.8F));

            }
            else
            {
                // Any Newuser value other than 0 or 1 shows both buttons at 0.5.
                iTween.FadeTo(quickrace_gui.gameObject, iTween.Hash("alpha", 0.5F, "time", 0.8F));
                iTween.FadeTo(storymode_gui.gameObject, iTween.Hash("alpha", 0.5F, "time", 0.8F));
            }


        }
        else if (BgTextures.bgNum == 4)
        {
			// Stage screen: only CoinsBuy_gui is turned on here, because callStorymode handles the
			// stage buttons itself.
			CoinsBuy_gui.guiTexture.enabled = true;
            
        }


        // Shared 0.8 s fade in for the navigation bar on every screen. Textures disabled above
        // stay unseen even as their alpha rises.
        iTween.FadeTo(home_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(settings_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(store_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(upgradeOver_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(homeOver_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(settingsOver_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(storeOver_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(menu_bg.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(upgrade_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(moregames_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));
        iTween.FadeTo(play_gui.gameObject, iTween.Hash("alpha", 1, "time", 0.8F));

      


    }
    /// <summary>
    /// LookAfterMoving and LookAfterMoving2 call each other through oncomplete. They scale
    /// practice_gui to 0 and back to 0.06 over 1 s each, a 2 s pulse, and nothing in this class
    /// ends the chain.
    /// </summary>
    void LookAfterMoving()
    {
        iTween.ScaleTo(practice_gui.gameObject, iTween.Hash("x", 0F, "y", 0F, "delay", 0F, "time", 1F, "easetype", "linear", "oncomplete", "LookAfterMoving2", "oncompletetarget", this.gameObject));
    }
    void LookAfterMoving2()
    {
        iTween.ScaleTo(practice_gui.gameObject, iTween.Hash("x", 0.06F, "y", 0.06F, "delay", 0F, "time", 1F, "easetype", "linear", "oncomplete", "LookAfterMoving", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Shows the buy coins panel: the first 9 entries of Menu_Textures fade to 1 over 1.5 s.
    /// </summary>
    void buycoinsgui()
    {
        textureIndex = 0;
        foreach (GUITexture menyTex in Menu_Textures)
        {
            // textureIndex only counts up in this branch, so once it passes 8 every later item
            // hides.
            if (textureIndex <= 8)
            {
                iTween.FadeTo(menyTex.gameObject, iTween.Hash("alpha",1, "time", 1.5));
                textureIndex++;
            }
            else
            {
                iTween.FadeTo(menyTex.gameObject, iTween.Hash("alpha", 0, "time", 0));
            }
              
        }
    }

    /// <summary>
    /// Shared counter for the Menu_Textures loops here and in Update. Each loop resets it to 0
    /// before starting.
    /// </summary>
    int textureIndex = 0;

    /// <summary>
    /// Waits delay seconds, then plays allSounds[soundNum], looping if loopit is set. soundNum must
    /// be a valid index into allSounds.
    /// </summary>
    IEnumerator switchtoSound(int soundNum, bool loopit, float delay)
    {

        yield return new WaitForSeconds(delay);

        audio.clip = allSounds[soundNum];
        audio.loop = loopit;
        audio.Play();
    }
    /// <summary>
    /// Index 0 is played looping as the menu track, and index 1 is the one-shot clip that swapSound
    /// plays.
    /// </summary>
    public AudioClip[] allSounds;
    void OnGUI()
    {

    }


    /// <summary>
    /// Polls a tap each frame. The main block runs only outside a popup, and its checks are mostly
    /// independent ifs, so one tap is tested against the buttons in order within the same frame.
    /// </summary>
    void Update()
    {
        if(BgTextures.bgNum == 0)
      {
            if(!disablebuttons)
            settings_gui.enabled = false;
      }
        if(!inpopUp)
        {
        // Tapping the logo starts ShowMenu early, but only while the logo is enabled and the name
        // conditions hold.
        if (Input.GetMouseButtonDown(0) && nameenetered == true && playerName == "Please Enter Your Name")
        {
            if (BribeviaLogo.GetScreenRect().Contains(Input.mousePosition) && BribeviaLogo.enabled == true)
            {
                StartCoroutine("ShowMenu");
                print("logo offb");
            }
        }
        {

            // Covers every screen button, and is blocked during the 0.4 s after each resetButtons.
            if (Input.GetMouseButtonDown(0)  && disablebuttons == false)
            {
                // Any tap on the home screen once the logo is gone, but for one on the store or
                // upgrade button, opens mode select. Newuser 0 shows the first tutorial popup on top.
                if (BgTextures.bgNum == 0 && !BribeviaLogo.enabled && !store_gui.GetScreenRect().Contains(Input.mousePosition) && !upgrade_gui.GetScreenRect().Contains(Input.mousePosition))
                {
                    print("mode");
                        enablebuttons = false;
                        Invoke("enablebtns", 0.2F);

                    Invoke("swapSound", 0.1f);
                    StartCoroutine(switchtoSound(0, true, 1.0f));

                    hideTitle();
                    // After this call bgNum is still 0 until enablecam runs, and disablebuttons is
                    // now true. The checks below still run in this same frame, but the tap is on
                    // none of their live buttons.
                    resetButtons(3, home_gui, homeOver_gui);
					if(PlayerPrefs.GetInt(gameEnum.Newuser)==0){
                        inpopUp = true;
						transparentbg.enabled = true;
						iTween.MoveTo(transparentbg.gameObject,iTween.Hash("x",-0.05F,"delay",0F,"time",0.3f,"easetype","linear"));
						pop1.enabled = true;
						pop_ok.enabled = true;
						
					}
                }

                // Home button: returns to screen 0 with the title and hides both store tabs at
                // once.
                if (home_gui.GetScreenRect().Contains(Input.mousePosition) && home_gui.guiTexture.enabled == true)
                {

                    resetButtons(0, homeOver_gui, home_gui);
                    showTitle();
                    play_gui.enabled=true;
                    iTween.FadeTo(buycoins_gui.gameObject, iTween.Hash("alpha", 0F, "time", 0));
                    iTween.FadeTo(freecoins_gui.gameObject, iTween.Hash("alpha", 0, "time", 0));
                }

                // Live only while the button shows; it is hidden on the home screen.
                if (settings_gui.GetScreenRect().Contains(Input.mousePosition) && settings_gui.enabled)
                {

                    Application.LoadLevel("settings");

                }


                // This check has no enabled or screen test, so a tap inside the upgrade button's
                // rect on any screen loads the upgrade scene through the loading scene.
                if (upgrade_gui.GetScreenRect().Contains(Input.mousePosition))
                {

                    resetButtons(1, upgradeOver_gui, upgrade_gui);
                    Loading.levelName = "DragRacingUpgrade";
                    Application.LoadLevel("loading");

                }
                // Live only while CoinsBuy_gui is enabled, which enablecam does on screens 1, 3
                // and 4.
                if (CoinsBuy_gui.GetScreenRect().Contains(Input.mousePosition) && CoinsBuy_gui.guiTexture.enabled == true)
                {
                    buyCoins_go.SetActive(true); freecoins_go.SetActive(true);
                    resetButtons(2, home_gui, store_gui);
                    CoinsBuy_gui.guiTexture.enabled = false;
                    Invoke("ShowInapps", 0.5F);
                }

                // Fires on the store button, or on the buy coins tab while its alpha is exactly 1,
                // meaning the free coins tab is current. strip_line takes store_gui's place, the
                // tab alphas flip so the selected tab sits at 0.1, and the buy panel fades in.
                if ((buycoins_gui.color.a == 1 && buycoins_gui.GetScreenRect().Contains(Input.mousePosition)) || (store_gui.GetScreenRect().Contains(Input.mousePosition) && store_gui.enabled == true))
                {
                    print(" buy coins?? ");
                    resetButtons(2, strip_line, store_gui);

                    iTween.FadeTo(buycoins_gui.gameObject, iTween.Hash("alpha", 0.1F, "time", 0));
                    iTween.FadeTo(freecoins_gui.gameObject, iTween.Hash("alpha", 1F, "time", 0));
                    buycoinsgui();

                }
                
                // A purchase button reacts only at alpha exactly 1, so one that is hidden or still
                // fading in ignores the tap.
                if (noads.color.a == 1)
                {
                    if (noads.GetScreenRect().Contains(Input.mousePosition))
                    {
                        GoogleIAB.purchaseProduct (IntegerInApps.Instance.allSkus[0]);
                    }
                }
                if (minibuy.color.a == 1)
                {
                    if (minibuy.GetScreenRect().Contains(Input.mousePosition))
                    {
                        GoogleIAB.purchaseProduct (IntegerInApps.Instance.allSkus[1]);
                        print("mini buyy");
                    }
                }
                if (superbuy.color.a == 1)
                {
                    if (superbuy.GetScreenRect().Contains(Input.mousePosition))
                    {
                        GoogleIAB.purchaseProduct (IntegerInApps.Instance.allSkus[2]);
                        print("super buyy");
                    }
                }
                if (ultrabuy.color.a == 1)
                {
                    if (ultrabuy.GetScreenRect().Contains(Input.mousePosition))
                    {
                        GoogleIAB.purchaseProduct (IntegerInApps.Instance.allSkus[3]);
                        print("ultrabuy buyy");
                    }
                }
                if (hugebuy.color.a == 1)
                {
                    if (hugebuy.GetScreenRect().Contains(Input.mousePosition))
                    {
                        GoogleIAB.purchaseProduct (IntegerInApps.Instance.allSkus[4]);
                        print("hugebuy buyy");
                    }
                }
                // Free coins tab, live while its alpha is 1, that is, while the buy coins tab is
                // current. It flips both tab alphas and swaps the panel group.
                if (freecoins_gui.color.a == 1)
                {
                    if (freecoins_gui.GetScreenRect().Contains(Input.mousePosition))
                    {
                        resetButtons(2, strip_line, store_gui);

                        iTween.FadeTo(buycoins_gui.gameObject, iTween.Hash("alpha", 1F, "time", 0));
                        iTween.FadeTo(freecoins_gui.gameObject, iTween.Hash("alpha", 0.1F, "time", 0));

                        textureIndex = 0;
                        foreach (GUITexture menyTex in Menu_Textures)
                        {
                            // Entries 0 to 12 go out at once, and 13 onward fade in over 1.5 s.
                            // For example, with 16 entries only 13, 14 and 15 show.
                            if (textureIndex <= 12)
                            {
                                iTween.FadeTo(menyTex.gameObject, iTween.Hash("alpha",0, "time", 0));
                                textureIndex++;
                            }
                            else if (textureIndex >= 13)
                            {
                                iTween.FadeTo(menyTex.gameObject, iTween.Hash("alpha", 1, "time", 1.5));
                                textureIndex++;
                            }
                          

                        }

                    }
                }
             
                
                

                // Each mode button is tested only on screen 3, because the test uses its rect and
                // not whether it currently shows.
                if (quickrace_gui.GetScreenRect().Contains(Input.mousePosition) && BgTextures.bgNum == 3)
                {
					// Quick race is blocked only when Newuser is 0 and learnMode is set, the state
					// a first run starts in.
					if(PlayerPrefs.GetInt(gameEnum.Newuser)!=0 || !multitouch.learnMode){
                    DragRaceMenu.GameModeis = "quickrace";
                    resetButtons(1, upgradeOver_gui, upgrade_gui);

                    // A car already chosen goes straight to MainGame; otherwise the upgrade scene
                    // comes first. Start clears carselected.
                    if (DragRacingUpgrade.carselected == true)
                    {
                        Loading.levelName = "MainGame";
                        Application.LoadLevel("loading");
                        
                    }
                    else
                    {

                        
                        Loading.levelName = "DragRacingUpgrade";
                        Application.LoadLevel("loading");
                        
                    }
					}
                }
                
                if (practice_gui.GetScreenRect().Contains(Input.mousePosition) && BgTextures.bgNum == 3)
                {
                    Invoke("swapSound", 0.01f);
                    DragRaceMenu.GameModeis = "practice";
                    // learnMode is turned on before the scene is left.
                    multitouch.learnMode = true;
                    resetButtons(1, upgradeOver_gui, upgrade_gui);
					// Newuser 0 skips the car check and goes straight to MainGame. The return ends
					// this frame's Update, so no later check sees the tap.
					if(PlayerPrefs.GetInt(gameEnum.Newuser)==0){
						Loading.levelName = "MainGame";
						Application.LoadLevel("loading");
						return;
					}
                    if (DragRacingUpgrade.carselected == true)
                    {
                        Loading.levelName = "MainGame";
                        Application.LoadLevel("loading");
                        
                    }
                    else
                    {
                        Loading.levelName = "DragRacingUpgrade";
                        Application.LoadLevel("loading");
                        
                    }
                }
				// Story mode is refused until Newuser reaches 2. It opens the stage screen without
				// leaving this scene.
				if (storymode_gui.GetScreenRect().Contains(Input.mousePosition) && BgTextures.bgNum == 3 && PlayerPrefs.GetInt(gameEnum.Newuser)>=2)
                {
                    print(PlayerPrefs.GetInt(gameEnum.Newuser)+ " learned learn "+multitouch.learnMode);
                    callStorymode();

                        

				}

               
                // Each stage needs alpha exactly 1 and, from stage 2 on, enough cleared opponents.
                // For example, OpponentsClearedNum 7 opens stages 1 and 2, while 3 and 4 sit at
                // 0.05 and do nothing. The chosen stage goes into tournamentNumber and comingfor
                // before DragRaceSelectRacer loads.
                if (stage1btn.GetScreenRect().Contains(Input.mousePosition) && BgTextures.bgNum == 4)
                {
                    if (stage1btn.color.a == 1)
                    {
                        print(" racers defeted " + OpponentsClearedNum);
                        tournamentNumber = 1;
                      
                        comingfor = "stage1btn";
                        Loading.levelName = "DragRaceSelectRacer";
                        Application.LoadLevel("loading");


                    }
                }
                if (stage2btn.GetScreenRect().Contains(Input.mousePosition) && BgTextures.bgNum == 4)
                {
                    if (stage2btn.color.a == 1)
                    {
                        if (OpponentsClearedNum >= 5)
                        {
							tournamentNumber = 2;
							
							comingfor = "stage2btn";
                            Loading.levelName = "DragRaceSelectRacer";
                            Application.LoadLevel("loading");
                        }
                        else
                        {
                            print("clear stage 1 boss to unclock");
                        }
                    }
                }
                if (stage3btn.GetScreenRect().Contains(Input.mousePosition) && BgTextures.bgNum == 4)
                {
                    if (stage3btn.color.a == 1)
                    {
                        if (OpponentsClearedNum >= 10)
                        {
							tournamentNumber = 3;
							
							comingfor = "stage3btn";
                            Loading.levelName = "DragRaceSelectRacer";
                            Application.LoadLevel("loading");
                        }
                        else
                        {
                            print("clear stage 2 boss to unclock");
                        }
                    }
                }
                if (stage4btn.GetScreenRect().Contains(Input.mousePosition) && BgTextures.bgNum == 4)
                {
                    if (stage4btn.color.a == 1)
                    {
                        if (OpponentsClearedNum >= 15)
                        {
							tournamentNumber = 4;
							
							comingfor = "stage4btn";
                            Loading.levelName = "DragRaceSelectRacer";
                            Application.LoadLevel("loading");
                        }
                        else
                        {
                            print("clear stage 3 boss to unclock");
                        }
                    }
                }
            }
        }
        }
        // Sits outside the main block, so the OK works while every other menu tap is skipped.
        if (Input.GetMouseButtonDown(0) && inpopUp)
        {
            if (pop_ok.GetScreenRect().Contains(Input.mousePosition))
            {
                iTween.ScaleFrom(pop_ok.transform.guiTexture.gameObject, iTween.Hash("x", 0.01F, "y", 0.01F, "time", 0.01f));
                // Newuser 3 means pop2 on the stage screen. OK closes it, slides the backdrop off
                // to x 1, keeps story mode, and stores 4 so callStorymode no longer shows pop2.
                if (PlayerPrefs.GetInt(gameEnum.Newuser) == 3)
                {
                    print("story modeee "+disablebuttons);
                    pop2.enabled = false;
                    
                    pop_ok.enabled = false;
                    iTween.MoveTo(transparentbg.gameObject, iTween.Hash("x", 1F, "delay", 0F, "time", 0.3f, "easetype", "linear"));


         
                    GameModeis = "storymode";
                    inpopUp = false;
                    PlayerPrefs.SetInt(gameEnum.Newuser, 4);
                }
                else
                {
                    // Any other Newuser value, as with pop1 at 0, starts practice directly in
                    // MainGame.
                    GameModeis = "practice";
                    Loading.levelName = "MainGame";
                    Application.LoadLevel("loading");
                }

            }
        }
    }
    void enablebtns() {
        enablebuttons = true;
    }
    /// <summary>
    /// Title piece whose z position showTitle and hideTitle move.
    /// </summary>
    public GameObject dd3_rot;




    public Texture2D wheelTexture;
    public Rect wheelPosition;
    /// <summary>
    /// Opens the stage screen (bgNum 4) and sets story mode. Stage buttons slide in with delays
    /// from 0.3 to 0.6 s. Stage 1 always fades to 1, while stages 2, 3 and 4 reach 1 only at 5, 10
    /// and 15 cleared opponents and otherwise stop at 0.05, which Update's alpha checks treat as
    /// locked.
    /// </summary>
    void callStorymode() {
        GameModeis = "storymode";
        resetButtons(4, homeOver_gui, play_gui);

        iTween.MoveTo(stage1btn.gameObject, iTween.Hash("x", 0.05F, "delay", 0.3F, "time", 0.3f, "easetype", "easeOutBack"));
        iTween.MoveTo(stage2btn.gameObject, iTween.Hash("x", 0.28F, "delay", 0.4F, "time", 0.3f, "easetype", "easeOutBack"));
        iTween.MoveTo(stage3btn.gameObject, iTween.Hash("x", 0.515F, "delay", 0.5F, "time", 0.3f, "easetype", "easeOutBack"));
        iTween.MoveTo(stage4btn.gameObject, iTween.Hash("x", 0.75F, "delay", 0.6F, "time", 0.3f, "easetype", "easeOutBack"));

        // Stage 1 reaches alpha 1 about 1.3 s after this call (0.8 s delay plus 0.5 s), and taps
        // on it before then are ignored.
        iTween.FadeTo(stage1btn.gameObject, iTween.Hash("alpha", 1, "time", 0.5F, "delay", 0.8F));
        print(OpponentsClearedNum + " cleared ");

        if (OpponentsClearedNum >= 5)
        {

            iTween.FadeTo(stage2btn.gameObject, iTween.Hash("alpha", 1, "time", 0.5F, "delay", 0.85F));
        }
        else
        {

            iTween.FadeTo(stage2btn.gameObject, iTween.Hash("alpha", 0.05F, "time", 0.5F, "delay", 0.85F));
        }
        if (OpponentsClearedNum >= 10)
        {

            iTween.FadeTo(stage3btn.gameObject, iTween.Hash("alpha", 1, "time", 0.5F, "delay", 0.9F));
        }
        else
        {

            iTween.FadeTo(stage3btn.gameObject, iTween.Hash("alpha", 0.05F, "time", 0.5F, "delay", 0.9F));
        }

        if (OpponentsClearedNum >= 15)
        {

            iTween.FadeTo(stage4btn.gameObject, iTween.Hash("alpha", 1, "time", 0.5F, "delay", 0.95F));
        }
        else
        {

            iTween.FadeTo(stage4btn.gameObject, iTween.Hash("alpha", 0.05F, "time", 0.5F, "delay", 0.95F));
        }
		// Newuser 3 puts pop2 and its OK on top, and inpopUp blocks the stage buttons until OK is
		// tapped.
		if(PlayerPrefs.GetInt(gameEnum.Newuser) == 3){
            inpopUp = true;
			transparentbg.enabled = true;
			iTween.MoveTo(transparentbg.gameObject,iTween.Hash("x",-0.05F,"delay",0F,"time",0.3f,"easetype","linear"));
			pop2.enabled = true;
			pop_ok.enabled = true;
			
			
		}
    }

    /// <summary>
    /// Opens the buy coins tab. The buy tab dims to 0.1 as the selected one, free coins stays at 1
    /// so it can be tapped, and strip_line appears.
    /// </summary>
    void ShowInapps()
    {
        iTween.FadeTo(buycoins_gui.gameObject, iTween.Hash("alpha", 0.1F, "time", 0));
        iTween.FadeTo(freecoins_gui.gameObject, iTween.Hash("alpha", 1F, "time", 0));
        strip_line.enabled = true;
        CoinsBuy_gui.guiTexture.enabled = false;

        buycoinsgui();
    }

    /// <summary>
    /// Set in Start to the running instance.
    /// </summary>
    public static DragRaceMenu mee;
}
