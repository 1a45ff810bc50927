/*
 * Runs the garage menu scene. Start hides most widgets with zero-time iTween fades and off-screen
 * moves, then the Showtitle coroutine steps the camera target CamRef through cam1a, cam2a and
 * cam3a on a timer while Update eases this transform toward it each frame. A tap after the intro
 * moves to cam4a and slides the upgrade page in; the page buttons switch pages by resetting the
 * other pages' widgets before showing their own. The arrows change the static PoliceCarNumber and
 * slide two cars, with pageIs holding a "Clicked" value until removeclick restores it. Buying
 * spends HighWayTotalCoins and marks CarsBuyed.
 */
using UnityEngine;
using System.Collections;

public class HighwayMenu : MonoBehaviour {
	
	bool Showtitlee;	
	public GameObject bribeviaLogo;
	public GameObject highwaytitle;
	public Transform CamRef;
	/// <summary>
	/// Static, so it keeps its value when the scene is loaded again. It indexes PoliceCars,
	/// CarPrices and CarsBuyed; the arrow checks keep it between 0 and 4.
	/// </summary>
	public static int PoliceCarNumber = 0;
	/// <summary>
	/// Set true by each arrow click and cleared by removeclick 1.5 seconds later.
	/// </summary>
	public static bool runnRotation = false;
	/// <summary>
	/// Same order as CarsBuyed: car 0 costs nothing and is the only car owned at the start.
	/// </summary>
	public static int[] CarPrices = {0,12000,30000,50000,65000};	
	public static int[] CarsBuyed = {1,0,0,0,0};
	public static int[] RewardsToEarn = {5000,10000,5000,15000,5000};
	
	public static float TotalCoins = 0;	
	public static int KilledTheifs = 0;
	/// <summary>
	/// Balance shown in AvailableMoney_txt and spent by the buy button; buying car 1 for 12000
	/// leaves 88000.
	/// </summary>
	public static float HighWayTotalCoins = 100000;
	public static int RewardAmount;
	
	
	/// <summary>
	/// Per-second factors for the Lerp and Slerp in Update; at 60 fps a factor of 1 closes about
	/// 1/60 of the remaining gap each frame, so the camera eases in rather than arriving at a fixed
	/// time.
	/// </summary>
	float SpeedPos = 1;
	int SpeedRot = 1;
    public GUIText taptocontinue;
    public GUIText AvailableMoney_txt;
	public GUIText carCost_txt;
	
	public Transform cam1a;
	public Transform cam2a;
	public Transform cam3a;
	public Transform cam4a;
	
	/// <summary>
	/// Becomes true only at the end of Showtitle, so the first tap is ignored until the intro has
	/// finished.
	/// </summary>
	bool removetitle;
	GUITexture gametitle;
	GUITexture upgrade_btn;
	GUITexture store_btn;
	GUITexture settings_btn;
	GUITexture rolloverupgrade_btn;
	GUITexture rolloverstore_btn;
	GUITexture rolloversettings_btn;
	GUITexture availablemoney_gui;
	GUITexture costbox_gui;
	GUITexture prevarrow;
	GUITexture nextarrow;
	
	GUITexture Achiev_gui;
	GUITexture leader_gui;
	GUITexture buyCar_gui;
	GUITexture play_gui;
	
	GUITexture timuzsetting_gui;
	GUITexture soundGui;
	GUITexture moregamesgui;
	
	
	GUITexture noads_gui;
	GUITexture unlockVehicles_gui;
	
	GUITexture buyNoAdsgui;
	GUITexture buyAllvehcilesgui;
	
	/// <summary>
	/// Shown for the store and settings pages while this object's own Camera is disabled; the
	/// upgrade button swaps them back.
	/// </summary>
	public GameObject SecondCamera;
	/// <summary>
	/// Captured on each arrow click and moved every frame while pageIs is "ClickedNext" or
	/// "ClickedPrev".
	/// </summary>
	GameObject outgoingCar;
	GameObject incomingCar;
	/// <summary>
	/// Slide targets: after a next click the outgoing car heads to dummypos1, after a prev click to
	/// dummypos2, and the incoming car always heads to dummypos3.
	/// </summary>
	public Transform dummypos1;
	public Transform dummypos2;
	public Transform dummypos3;
	public GameObject[] PoliceCars;
	
	/// <summary>
	/// Page state read by Update. "UpgradePage" enables the arrows, and any value starting with
	/// "Clicked" blocks the page buttons until removeclick resets it.
	/// </summary>
	public string pageIs = "UpgradePage";
	// Use this for initialization
	void Start ()
	{
		// Offsets and font sizes scale with the screen; at 1280 pixels wide the prompt and cost
		// fonts are 36 (1280/35 in integer division) and the money font is 28.
		taptocontinue.pixelOffset = new Vector2(Screen.width/6.5f,(Screen.height/130));
		taptocontinue.fontSize = Screen.width / 35;
		
		AvailableMoney_txt.text = HighWayTotalCoins+"$";
		AvailableMoney_txt.fontSize = Screen.width / 45;
		
		carCost_txt.fontSize = Screen.width / 35;
		
		// All cars are deactivated and then only the stored index is shown, so returning to this
		// scene shows the last selected car.
		foreach(GameObject a in PoliceCars)
		{
			a.SetActive(false);
		}
		PoliceCars [PoliceCarNumber].SetActive(true);
		
		removetitle = false;
		
		// A zero-time fade hides the prompt at once; Showtitle fades it back in once the camera
		// reaches cam3a.
		iTween.FadeTo(taptocontinue.gameObject,iTween.Hash("alpha",0,"time",0));
		
		bribeviaLogo.SetActive(true);
		highwaytitle.SetActive(true);
		
		// The coroutine waits 4 seconds before its first change to CamRef, so the cam1a assignment
		// below takes effect first.
		StartCoroutine("Showtitle");
		
		
		CamRef = cam1a;
		
		// These lookups must come before the fades and resets below, which all use these fields.
		gametitle = GUIItils.FindAndFit("Gametitle");
		upgrade_btn                         = GUIItils.FindAndFit("upgrade_btn"); 
		store_btn                           = GUIItils.FindAndFit("store_btn");
		settings_btn                        = GUIItils.FindAndFit("settings_btn");
		rolloverupgrade_btn                 = GUIItils.FindAndFit("rolloverupgrade_btn");
		rolloverstore_btn                   = GUIItils.FindAndFit("rolloverstore_btn");
		rolloversettings_btn                =  GUIItils.FindAndFit("rolloversettings_btn");
		availablemoney_gui                  =  GUIItils.FindAndFit("availablemoney_gui");
		costbox_gui                         =  GUIItils.FindAndFit("costbox_gui");
		nextarrow                           = GUIItils.FindAndFit("prevarrow");
		prevarrow                           = GUIItils.FindAndFit("nextarrow");
		Achiev_gui                          = GUIItils.FindAndFit("Achiev_gui");
		leader_gui                          = GUIItils.FindAndFit("leader_gui");
		buyCar_gui                          = GUIItils.FindAndFit("buyCar_gui");
		play_gui                            = GUIItils.FindAndFit("play_gui");
		
		timuzsetting_gui                    = GUIItils.FindAndFit("timuzsetting_gui");
		soundGui                            = GUIItils.FindAndFit("soundGui");
		moregamesgui                        = GUIItils.FindAndFit("moregamesgui");
		
		noads_gui                           = GUIItils.FindAndFit("noads_gui");
		unlockVehicles_gui                  = GUIItils.FindAndFit("unlockVehicles_gui");
		
		buyNoAdsgui                           = GUIItils.FindAndFit("buyNoAdsgui");
		buyAllvehcilesgui                           = GUIItils.FindAndFit("buyAllvehcilesgui");
		
		
		
		
		
		// GUITexture positions are viewport coordinates with 0 to 1 across the screen, so x -2
		// keeps the title out of view until the first tap slides it to 0.
		gametitle.transform.position = new Vector3(-2, gametitle.transform.position.y, gametitle.transform.position.z);
		
		// Page buttons start transparent. Update accepts a press on them only when their alpha is
		// above zero, so they stay inert until AtfirstShowupgardePageButtons fades them in.
		iTween.FadeTo(upgrade_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(store_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(settings_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		
		iTween.FadeTo(rolloverupgrade_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(rolloverstore_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(rolloversettings_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		
		iTween.FadeTo(availablemoney_gui.gameObject,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(AvailableMoney_txt.gameObject ,iTween.Hash("alpha",0,"time",0));
		
		// All three pages are put into their hidden state so that only the intro is visible.
		upgardePageButtonsReset();
		storepagereset();
		settingPageButtonsReset();
	}
	
	/// <summary>
	/// Hides the upgrade page at once (time 0): the cost text is faded out and the textures are
	/// moved off-screen, y -1 below the bottom and x -2 or 2 past the sides. The Show methods move
	/// them back to on-screen coordinates.
	/// </summary>
	void upgardePageButtonsReset()
	{
		iTween.FadeTo(rolloverupgrade_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(rolloverstore_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(rolloversettings_btn.gameObject,iTween.Hash("alpha",0,"time",0));
		
		
		iTween.FadeTo(carCost_txt.gameObject,iTween.Hash("alpha",0,"time",0));
		
		iTween.MoveTo(costbox_gui.gameObject,iTween.Hash("y",-1,"time",0));
		iTween.MoveTo(nextarrow.gameObject,iTween.Hash("x",-2,"time",0));
		iTween.MoveTo(prevarrow.gameObject,iTween.Hash("x",2,"time",0));
		iTween.MoveTo(Achiev_gui.gameObject,iTween.Hash("y",-1,"time",0));
		iTween.MoveTo(leader_gui.gameObject,iTween.Hash("y",-1,"time",0));
		iTween.MoveTo(buyCar_gui.gameObject,iTween.Hash("y",-1,"time",0));
		iTween.MoveTo(play_gui.gameObject,iTween.Hash("y",-1,"time",0));
	}
	
	void storepagereset()
	{
		iTween.FadeTo(rolloverstore_btn.gameObject,iTween.Hash("alpha",0,"time",0.0f));
		iTween.FadeTo(noads_gui.gameObject,iTween.Hash("alpha",0,"time",0.0f));
		iTween.FadeTo(unlockVehicles_gui.gameObject,iTween.Hash("alpha",0,"time",0.0f));
		iTween.FadeTo(buyNoAdsgui.gameObject,iTween.Hash("alpha",0,"time",0.0f));
		iTween.FadeTo(buyAllvehcilesgui.gameObject,iTween.Hash("alpha",0,"time",0.0f));
	}
	
	/// <summary>
	/// Unlike the other widgets, the settings highlight fades out over half a second.
	/// </summary>
	void settingPageButtonsReset()
	{
		iTween.FadeTo(rolloversettings_btn.gameObject,iTween.Hash("alpha",0,"time",0.5f));
		iTween.FadeTo(timuzsetting_gui.gameObject,iTween.Hash("alpha",0,"time",0.0f));
		iTween.FadeTo(soundGui.gameObject,iTween.Hash("alpha",0,"time",0.0f));
		iTween.FadeTo(moregamesgui.gameObject,iTween.Hash("alpha",0,"time",0.0f));
		
		
	}
    
	// Update is called once per frame
	void Update ()
	{
		
		
		// Each frame covers a fraction of the remaining gap, so movement slows as the camera nears
		// the target and continues after a tap changes CamRef.
		transform.position = Vector3.Lerp(transform.position,CamRef.position, Time.deltaTime *SpeedPos);
		transform.rotation = Quaternion.Slerp(transform.rotation,CamRef.rotation, Time.deltaTime *SpeedRot);
		
		if(Input.GetMouseButtonDown(0))
		{
			
			// Accepted only at cam3a after the intro; the switch to cam4a takes the camera past
			// the title view into the garage.
			if(CamRef == cam3a && removetitle )
			{
			
				CamRef = cam4a;
				removetitle = false;
				
				
				iTween.FadeTo(taptocontinue.gameObject,iTween.Hash("alpha",0,"time",0.5f));
				
				highwaytitle.SetActive(false);
				iTween.MoveTo(gametitle.gameObject,iTween.Hash("x",0,"time",0.5f,"delay",0));
				AtfirstShowupgardePageButtons();
			}
			
			
			// A page button reacts once it has faded in after the intro, and not while a car
			// slides, so a slide cannot be interrupted.
			if (settings_btn.GetScreenRect().Contains (Input.mousePosition) && settings_btn.color.a > 0 && !pageIs.StartsWith("Clicked")) 
			{
				// Settings and store keep CamRef at cam3a but show the scene through SecondCamera,
				// and Update keeps moving this transform even while its Camera is disabled.
				CamRef = cam3a;
				GetComponent<Camera>().enabled = false;	
				SecondCamera.gameObject.SetActive(true);
				upgardePageButtonsReset();
				storepagereset();
				
				ShowSettingsPage();				
			}	
			
			if (store_btn.GetScreenRect().Contains (Input.mousePosition) && store_btn.color.a > 0 && !pageIs.StartsWith("Clicked")) 
			{
				CamRef = cam3a;
				GetComponent<Camera>().enabled = false;	
				SecondCamera.gameObject.SetActive(true);
				settingPageButtonsReset();
				upgardePageButtonsReset();
				ShowStorePageButtons();
			}	
			if (upgrade_btn.GetScreenRect().Contains (Input.mousePosition) && upgrade_btn.color.a > 0 && !pageIs.StartsWith("Clicked")) 
			{
				CamRef = cam4a;
				GetComponent<Camera>().enabled = true;	
				SecondCamera.gameObject.SetActive(false);
				settingPageButtonsReset();
				storepagereset();
				ShowupgardePageButtons();
			}	
			
			
			
			
			// Play is gated by enabled, not alpha; it is disabled while the selected car is
			// unowned. The target scene name is stored in Loading.levelName before the scene named
			// "loading" is loaded.
			if(play_gui.GetScreenRect().Contains(Input.mousePosition) && play_gui.enabled == true)
			{
				Loading.levelName = "MainGame";
				Application.LoadLevel("loading");
			}
			
			// A purchase needs the price to be within the balance; with 100000, car 2 at 30000
			// leaves 70000. The buy widgets are then hidden and play is enabled for that car.
			if(buyCar_gui.GetScreenRect().Contains(Input.mousePosition) && buyCar_gui.enabled ==true && CarPrices[PoliceCarNumber] <= HighWayTotalCoins)
			{
				
				HighWayTotalCoins -= CarPrices[PoliceCarNumber];
				AvailableMoney_txt.text = HighWayTotalCoins+"$";
				
				CarsBuyed[PoliceCarNumber] = 1;
				
				costbox_gui.enabled = false;
				carCost_txt.enabled = false;
				buyCar_gui.enabled = false;
	
				play_gui.enabled = true;
				
			}
			
			// The arrows respond only in this state, so clicks during a slide are ignored until
			// removeclick restores it 2.5 seconds later.
			if(pageIs == "UpgradePage")
			{
			// The bound below 4 keeps PoliceCarNumber+1 within the five entries.
			if(nextarrow.GetScreenRect().Contains(Input.mousePosition) && PoliceCarNumber <4)
			{
				pageIs = "ClickedNext";
				 runnRotation = true;
				
				// Both cars are captured before the index changes.
				outgoingCar = PoliceCars [PoliceCarNumber];
				PoliceCars [PoliceCarNumber+1].SetActive(true);
				incomingCar = PoliceCars [PoliceCarNumber+1];
					
				
				PoliceCarNumber ++;
				StartCoroutine("removeclick"); 
				
				// This checks ownership of the new index after the increment: an unowned car shows
				// its price (car 1 shows "12000$") and hides play, while an owned car shows play
				// only.
				if(CarsBuyed[PoliceCarNumber] ==0)
				{
				costbox_gui.enabled = true;
				carCost_txt.enabled = true;
				buyCar_gui.enabled = true;	
				play_gui.enabled = false;
				
				carCost_txt.text = CarPrices[PoliceCarNumber]+"$";
				}
				else
				{
					costbox_gui.enabled = false;
				carCost_txt.enabled = false;
				buyCar_gui.enabled = false;	
				play_gui.enabled = true;	
				}
				
			}
			// The bound above 0 keeps PoliceCarNumber-1 from going negative.
			if(prevarrow.GetScreenRect().Contains(Input.mousePosition) && PoliceCarNumber >0)
			{
				pageIs = "ClickedPrev";
				 runnRotation = true;
				
				outgoingCar = PoliceCars [PoliceCarNumber];
				PoliceCars [PoliceCarNumber-1].SetActive(true);
				incomingCar = PoliceCars [PoliceCarNumber-1];
				PoliceCarNumber --;	
				StartCoroutine("removeclick");
				
				
				if(CarsBuyed[PoliceCarNumber] ==0)
				{
				
				costbox_gui.enabled = true;
				carCost_txt.enabled = true;
				buyCar_gui.enabled = true;	
				play_gui.enabled = false;
				
				carCost_txt.text = CarPrices[PoliceCarNumber]+"$";
				}
				else
				{
					costbox_gui.enabled = false;
				carCost_txt.enabled = false;
				buyCar_gui.enabled = false;	
				play_gui.enabled = true;
				}	
			}	
			}
			
			
		}
		
		// These slide branches run every frame, outside the click block, and ease both cars at a
		// factor of twice deltaTime. At index 0 the prev arrow is hidden; within the 0 to 4 range
		// the next arrow is always re-enabled.
		if(pageIs =="ClickedPrev")
		{
			outgoingCar.transform.position = Vector3.Lerp(outgoingCar.transform.position,dummypos2.transform.position,Time.deltaTime*2);
			incomingCar.transform.position = Vector3.Lerp(incomingCar.transform.position,dummypos3.transform.position,Time.deltaTime*2);
			if(PoliceCarNumber == 0)
			{
				prevarrow.enabled = false;
			}
			if(PoliceCarNumber <=4)
			{
				nextarrow.enabled = true;
			}
			return;
		}
		// Mirrors the prev branch: the outgoing car leaves toward dummypos1, the prev arrow
		// returns once the index is above 0, and the next arrow is hidden at index 4.
		if(pageIs =="ClickedNext")
		{
			print("clicked next");
			outgoingCar.transform.position = Vector3.Lerp(outgoingCar.transform.position,dummypos1.transform.position,Time.deltaTime*2);
			incomingCar.transform.position = Vector3.Lerp(incomingCar.transform.position,dummypos3.transform.position,Time.deltaTime*2);
			if(PoliceCarNumber >0)
			{
				prevarrow.enabled = true;
			}
			if(PoliceCarNumber ==4)
			{
				nextarrow.enabled = false;
			}
			return;
		}
		
	}
	
	/// <summary>
	/// Ends a slide in two steps: runnRotation is cleared after 1.5 seconds and pageIs returns to
	/// "UpgradePage" one second after that.
	/// </summary>
	IEnumerator removeclick()
	{
		
		yield return new WaitForSeconds(1.5f);
		
		
		runnRotation = false;
		yield return new WaitForSeconds(1);
		
		pageIs = "UpgradePage";
		
		if(PoliceCarNumber >0)
		{
			
		}
		
	}
	
	
	/// <summary>
	/// The first reveal after the intro sets the page state and fades in the three page buttons and
	/// the money display with staggered delays. It then slides the upgrade widgets to their
	/// on-screen spots and disables the buy widgets; play keeps its current enabled state.
	/// </summary>
	void AtfirstShowupgardePageButtons()
	{
		pageIs = "UpgradePage";
		
		iTween.FadeTo(upgrade_btn.gameObject,iTween.Hash("alpha",1,"time",1f,"delay",0.8f));
		iTween.FadeTo(store_btn.gameObject,iTween.Hash("alpha",1,"time",2f,"delay",1f));
		iTween.FadeTo(settings_btn.gameObject,iTween.Hash("alpha",1,"time",2f,"delay",1.5f));
		
		iTween.FadeTo(availablemoney_gui.gameObject,iTween.Hash("alpha",1,"time",1,"delay",2f));
		iTween.FadeTo(AvailableMoney_txt.gameObject ,iTween.Hash("alpha",1,"time",1,"delay",2.5f));
		iTween.FadeTo(rolloverupgrade_btn.gameObject,iTween.Hash("alpha",1,"time",0.8f,"delay",0.8f));
		
		
				iTween.MoveTo(costbox_gui.gameObject,iTween.Hash("y",0.06,"time",2,"delay",2.5f));
			iTween.FadeTo(carCost_txt.gameObject,iTween.Hash("alpha",1,"time",2,"delay",3.5f));
	
			iTween.MoveTo(nextarrow.gameObject,iTween.Hash("x",0.07,"time",2,"delay",1.8f));
			iTween.MoveTo(prevarrow.gameObject,iTween.Hash("x",0.88,"time",2,"delay",1.9f));
			iTween.MoveTo(Achiev_gui.gameObject,iTween.Hash("y",0.05,"time",1,"delay",2.3f));
			iTween.MoveTo(leader_gui.gameObject,iTween.Hash("y",0.05,"time",1,"delay",2.5f));
			iTween.MoveTo(buyCar_gui.gameObject,iTween.Hash("y",0.04,"time",0,"delay",2.6f));
			iTween.MoveTo(play_gui.gameObject,iTween.Hash("y",0.04,"time",1,"delay",2.8f));
			
		// These are set straight away, before any tween runs.
		costbox_gui.enabled = false;
		carCost_txt.enabled = false;
		buyCar_gui.enabled = false;
			
		
		
		
		// At index 0 there is no previous car, so its arrow is disabled.
		if(PoliceCarNumber == 0)
		{
			prevarrow.enabled = false;
		}
		
		
	}
	
	/// <summary>
	/// Returning from another page repeats the slides with shorter delays for some widgets. The
	/// page buttons are already visible, and the enabled flags are left as the last arrow or
	/// purchase set them.
	/// </summary>
	void ShowupgardePageButtons()
	{
		pageIs = "UpgradePage";
		
		iTween.FadeTo(rolloverupgrade_btn.gameObject,iTween.Hash("alpha",1,"time",0.8f,"delay",0f));
		
		
				iTween.MoveTo(costbox_gui.gameObject,iTween.Hash("y",0.06,"time",2,"delay",2.5f));
			iTween.FadeTo(carCost_txt.gameObject,iTween.Hash("alpha",1,"time",2,"delay",3.5f));
	
			iTween.MoveTo(nextarrow.gameObject,iTween.Hash("x",0.07,"time",2,"delay",1.8f));
			iTween.MoveTo(prevarrow.gameObject,iTween.Hash("x",0.88,"time",2,"delay",1.9f));
			iTween.MoveTo(Achiev_gui.gameObject,iTween.Hash("y",0.05,"time",1,"delay",0.4f));
			iTween.MoveTo(leader_gui.gameObject,iTween.Hash("y",0.05,"time",1,"delay",0.6f));
			iTween.MoveTo(buyCar_gui.gameObject,iTween.Hash("y",0.04,"time",0,"delay",2.6f));
			iTween.MoveTo(play_gui.gameObject,iTween.Hash("y",0.04,"time",1,"delay",0.5f));
		
		
		
		
		if(PoliceCarNumber == 0)
		{
			prevarrow.enabled = false;
		}
		
		
		
	}
	
	/// <summary>
	/// Switches pageIs to the store page and fades in its highlight and its four textures.
	/// storepagereset hides them again.
	/// </summary>
	void ShowStorePageButtons()
	{
		pageIs = "StorePage";
		
		
		iTween.FadeTo(rolloverstore_btn.gameObject,iTween.Hash("alpha",1,"time",0.5f));
		
		iTween.FadeTo(noads_gui.gameObject,iTween.Hash("alpha",1,"time",2.0f,"delay",0.5f));
		iTween.FadeTo(unlockVehicles_gui.gameObject,iTween.Hash("alpha",2,"time",1.0f,"delay",0.8f));
		
		iTween.FadeTo(buyNoAdsgui.gameObject,iTween.Hash("alpha",1,"time",2.0f,"delay",0.5f));
		iTween.FadeTo(buyAllvehcilesgui.gameObject,iTween.Hash("alpha",2,"time",1.0f,"delay",0.8f));
	}
	
	/// <summary>
	/// Switches pageIs to the settings page and fades in its highlight and three textures with
	/// staggered delays and lengths.
	/// </summary>
	void ShowSettingsPage()
	{
		pageIs = "SettingsPage";
		
		
		iTween.FadeTo(rolloversettings_btn.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0f));
		
		iTween.FadeTo(timuzsetting_gui.gameObject,iTween.Hash("alpha",1,"time",1f,"delay",0.5f));
		iTween.FadeTo(soundGui.gameObject,iTween.Hash("alpha",1,"time",2f,"delay",0.6f));
		iTween.FadeTo(moregamesgui.gameObject,iTween.Hash("alpha",1,"time",3f,"delay",0.8f));
		
		
		
	}
	
	/// <summary>
	/// Intro timeline: cam1a at 0 s, cam2a at 4 s, and at 9 s the logo hides, CamRef becomes cam3a
	/// and the prompt fades in. Taps are accepted from 10 s.
	/// </summary>
	IEnumerator Showtitle()
	{
		
		yield return new WaitForSeconds(4);
		
		CamRef = cam2a;
		
		
		yield return new WaitForSeconds(5);
		
		bribeviaLogo.SetActive(false);
		
		
		
		
		SpeedPos = 1;
		CamRef = cam3a;
		
		iTween.FadeTo(taptocontinue.gameObject,iTween.Hash("alpha",1,"time",1));
		
		yield return new WaitForSeconds(1);
		
		removetitle = true;
	}
	
	
	
	
}
