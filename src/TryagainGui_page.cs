/*
 * Drives the end-of-run results screen. Start stores the static instance, finds and fits the
 * button textures by name, and sizes the total-money label from the screen size. Each frame,
 * Update waits for the follow camera to stop, then once hides the play controls, fills in the stat
 * lines and starts an eight-second tween whose callback rewrites the total label. Any mouse press
 * goes to loadonclick, which sends the player through the loading scene to the main game or the
 * home menu and zeroes the caught-thief count.
 */
using UnityEngine;

public class TryagainGui_page : MonoBehaviour {

	public GUITexture moregamesGui;
	public GUITexture ContinueGui;
	public GUITexture BackGui;
	public GUIText LevelScore;
	public GUIText TotalDistanceText;
	public GUIText ScoreeText;
	public GUIText OvertakesText;
	public GUIText TimeBonusText;
	GUITexture Criminlescaped_guii;
	GUITexture Scorebox2_gui;
	public GUITexture yourScore;
	public GUITexture HomeGui;
	GUITexture chaseagain_gui;
	public GUITexture MoreGui;
	GUITexture fbBtns;
	GUITexture AchiGui;
	GUITexture leadrGui;
	GameObject Playareacontrols;
	
	/// <summary>
	/// Keeps the results setup in Update to a single frame; Start sets it and Update clears it once
	/// the setup has run.
	/// </summary>
	bool runonce = true;
	public static TryagainGui_page mee=null;
	public static bool fromfail;
	GUITexture UpgradeNoww;
	public static bool showupgradefromtry;
	void Start () {
	
		mee = this;
		runonce = true;
		fromfail=true;
		fbBtns=GUIItils.FindAndFit("facebooks");
		showupgradefromtry=false;
		Playareacontrols=GameObject.Find("NewPlayareabtns");
		
		Invoke("addDelayLCompl",2);
		Invoke("delaySubmitScore",0.5f);
		
		Criminlescaped_guii = GUIItils.FindAndFit("Criminlescaped_guii");
		chaseagain_gui = GUIItils.FindAndFit("chaseagain_gui");
		Scorebox2_gui = GUIItils.FindAndFit("Scorebox2_gui");
		home_gui = GUIItils.FindAndFit("home_gui");
		more_gui = GUIItils.FindAndFit("more_gui");
		Achiev_gui = GUIItils.FindAndFit("Achiev_gui");
		leader_gui = GUIItils.FindAndFit("leader_gui");
		// Size and position scale with the screen: on 1800×1150 the font is 100 and the offset is
		// (900, 1000).
		LevelScore.fontSize=(Screen.width/18);
        LevelScore.pixelOffset= new Vector2(Screen .width/2,Screen .height/1.15f);
	}
	void addDelayLCompl()
	{
	}
	void delaySubmitScore()
	{
	}
	GUITexture home_gui;
	GUITexture more_gui;
	GUITexture Achiev_gui;
	GUITexture leader_gui;
	
	void loadonclick(Vector2 position)
	{
		fromfail = true;
				
		// Both checks run for the same press; each stores the target scene in Loading's static
		// fields before loading the scene named "loading".
		if(chaseagain_gui.GetScreenRect().Contains(position))
		{
		    Loading.loadNow = false;
            Loading.levelName = "MainGame";
            Application.LoadLevel("loading");
            HighwayMenu.KilledTheifs=0;
		}

                if (home_gui.GetScreenRect().Contains(position))
                {
                    Loading.loadNow = false;
                    Loading.levelName = "HomeMenu";
                    Application.LoadLevel("loading");
                    MonoBehaviour.print("tryMeny");
                    HighwayMenu.KilledTheifs=0;
                }
    
	}
	
    void Update()
    {
		// camfollow.mee is read every frame, so it must be set before this object's first Update.
		if(camfollow.mee .stopthiscamera && runonce)
        {
            Playareacontrols.SetActive(false);
            
            ScoreeText.fontSize=(Screen.width/30);
            ScoreeText.pixelOffset= new Vector2(Screen .width/1.8f,Screen .height/2.2f);
            ScoreeText.text="Theifs Caught       : " + HighwayMenu.KilledTheifs + " $  ";

            TotalDistanceText.fontSize=(Screen.width/30);
            TotalDistanceText.pixelOffset= new Vector2(Screen .width/1.8f,Screen .height/2.8f);
            TotalDistanceText.text="Total Distance   : " + carControlls.mee .LevelDistance + " km  ";

            OvertakesText.fontSize=(Screen.width/35);
            OvertakesText .pixelOffset= new Vector2(Screen .width/1.8f,Screen .height/3.8f);
            OvertakesText.text="Close OverTakes      : " + carControlls.mee .CloseOverTakes;

            TimeBonusText.fontSize=(Screen.width/35);
            TimeBonusText .pixelOffset= new Vector2(Screen .width/1.8f,Screen .height/5.6f);
            // The bonus is 2 per second of the camfollow time: 1 minute 30 seconds gives 2*(60+30)
            // = 180.
            TimeBonusText.text="Time Bonus               : " + 2*(camfollow.displayMinutes*60 + camfollow.displaySeconds) + " $";   
		 
			// Distance earns 65 per unit, overtakes 200 each and time 10 per second; 3 km, 4
			// overtakes and 90 s give 195 + 800 + 900 = 1895, to which the printed sum adds
			// levelScore.
			float distanceScore = carControlls.mee .LevelDistance*65 ;
			float overtakeScore = 200 * carControlls.mee .CloseOverTakes; 
			float  timeScore = 10 *  ((camfollow.displayMinutes*60) + camfollow.displaySeconds);
            MonoBehaviour.print(distanceScore+overtakeScore+timeScore+carControlls.mee .levelScore);
			
			                LevelScore.text="Calculating Total Money...";
							// After a one-second delay the value eases out from 0 to 100 over
							// eight seconds, so the label counts up to 100.
							iTween.ValueTo(gameObject, iTween.Hash(
							"from",0,
							"to",100,
							"time",8f,
							"onupdatetarget",gameObject,
							"onupdate","tweenOnUpdateCallBack",
							"easetype", iTween.EaseType.easeOutQuad,
							"delay",1));

            runonce = false;
        }
        
        // Presses are checked every frame, including the frame the results are set up.
        if (Input.GetMouseButtonDown(0)) 
        {
            loadonclick(Input.mousePosition);
        }

    }

	/// <summary>
	/// Receives each tween step and shows it as the money total.
	/// </summary>
	void tweenOnUpdateCallBack(int value)
	{
		LevelScore.text="Total Money "+value+" $";
	}
}
