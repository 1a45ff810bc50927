/*
 * Drives the race camera and the in-race HUD. Start builds the scene state: it picks the skybox
 * and sparkle holder by AllPaths.roadPathIndex, spawns the hero car prefab for the current upgrade
 * count, locates the GUI textures, resets the race flags and the countdown, and shows an ad. OnGUI
 * turns the time since startTime into an mm:ss countdown. Update eases the camera toward CamRef
 * before the race and follows the Player-tagged target along x once GameStartNow is set. It also
 * handles the pause menu, and after a crash it shows the try-again panel. Many fields are static
 * so other race scripts can read and set them.
 */
using UnityEngine;
using System.Collections;
using System;

public class camfollow : MonoBehaviour
{
    public Transform target;//	The position that that camera will be following.
    public float distance = 10.0f;//	The distance between the camera and the target.
    public float height = 5.0f;//	The height we want the camera to be above the target
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public Vector3 camlookAt;
    public Vector3 camoffSet;
    public bool stopthiscamera;
    public static bool InHelp = true;
    public GameObject HeroCar;
    public static bool FreeCamera = true;
    public Transform PlayerPosition;
    /// <summary>
    /// Set to this instance in Start so other scripts can reach the live camera.
    /// </summary>
    public static camfollow mee;
    public static string ShiftName = "early";
	/// <summary>
	/// While true and carControlls.cameraincar is set, Update eases the position toward CamRef
	/// instead of pinning x to the target.
	/// </summary>
	public  static bool CamtobeLerp = true;
	/// <summary>
	/// Multiplied by Time.deltaTime to give the Lerp and Slerp fraction each frame; at 0.5 and 60
	/// fps a frame closes about 0.8% of the remaining gap. Start sets it back to 0.5.
	/// </summary>
	public static float lerpspeed=0.5f;
	/// <summary>
	/// When false, Update stops following the target and drifts the camera toward height 28 and
	/// depth -72.
	/// </summary>
	public static bool camMove=true;
	
	
	//timer////
	    //Calculate the start's time.  
     public static float startTime;
     //Remaining seconds of the count-down.  
     public static float restSeconds ;
     //Calculate in second.
     public static int roundedRestSeconds;
     //Calculate the displaySeconds's number.
     public static int displaySeconds;
     //Calculate the displayMinutes's number.
    public static int displayMinutes;
	
	/// <summary>
	/// Length of the countdown in seconds; OnGUI subtracts the elapsed time from it. It is not
	/// assigned in this class.
	/// </summary>
	public static int countDownSeconds;
	
  
     public string texta;
     private string Text2;
	 public static int displayMinutes2;
    public static int displaySeconds2;
    public GUIText Timer_text;
	
	
	//tryagain////
	 public GameObject TryagainHolder;
    private GUITexture ScoreGui;
    private GUITexture TimerGui;
    private GUITexture DistanceGui;
    private GUITexture SpeedGui;
    public GUITexture PauseGui;
    private GUITexture Pauseboardd;
    private GUITexture Closebtn;
    private GUITexture PauseBgg;
    private GUITexture PauseMoregames;
    private GUITexture PauseTryagain;
    private GUITexture PauseHome;
    private GUITexture pause_Sound;
    private GUITexture PauseBtn;
    public GameObject PauseHolderr;
    public GameObject HelpHolderr;
    public GameObject TaskHolder;
    public static bool fromIngame = false;
    public static GUITexture BoosterGui;
    public GUITexture[] HelpGui;
    private GUITexture helpClose;
    public GameObject Pointerneedle;
    /// <summary>
    /// The x distance from the player's start marker to levelEndingpos, computed once in Start.
    /// </summary>
    public static float TrackWidth;
    public Transform levelEndingpos;
    public GUITexture HeroRef, opponentRef;
    private GUITexture footer_gui;
    public GameObject traillines;
	public GameObject speedometer;
	public GameObject[] humanChar;
    public GameObject[] sparkleHolderr;
    public static int helpCount;
    public GameObject FlowCamera;
    public GameObject Incamera;
    public GameObject redlines;
    public GameObject incameRef;
    public GameObject herot;
    public Material[] skyboxes;
    public Transform FinalCarRotation;
    public AudioClip[] EngineSounds;
    public AudioClip bg1_sound;
    public AudioClip bg2_sound;
    public AudioClip special_sound;
    public AudioClip go_sound;
    public AudioClip countdown_sound;
    public AudioSource cameraAudio;
    public AudioSource SecondaryAudio;
    public AudioSource ThirdAudio;
    public GameObject flagcamera, flag, aireffect;
    public GUIStyle myStyle;
    public GameObject LvlComplete_GameObject;


 
    public GameObject CamRef;

    /// <summary>
    /// Cleared in Start; until it becomes true the timer text is not recomputed and Update does not
    /// follow the target.
    /// </summary>
    public static bool GameStartNow;
    public static bool IntilizetheRace, IntilizetheRaceCheck;
    public GameObject[] AllCameras;

    /// <summary>
    /// Added to the target's x so the camera sits ahead of or behind the car; it also moves the
    /// drift goal each frame when camMove is false.
    /// </summary>
    public float XAmount;
	public static bool CamtobeLerp2;
    public static bool showCompletonce;

    void Start()
    {
        flagcamera.SetActive(false);

        cameraAudio = GetComponent<AudioSource>();

        // AllPaths.roadPathIndex indexes skyboxes directly, so it must stay inside the array's
        // bounds.
        RenderSettings.skybox = skyboxes[AllPaths.roadPathIndex];
        AllPaths.referencesparkleholder = sparkleHolderr[AllPaths.roadPathIndex];


        helpCount = 0;
		lerpspeed=0.5f;
		FreeCamera=true;

        this.traillines.SetActive(false);

        TrackWidth = this.levelEndingpos.transform.position.x - this.PlayerPosition.transform.position.x;
        print("level width : " + TrackWidth);

        GameStartNow = false;
        IntilizetheRace = false;
        IntilizetheRaceCheck = false;
        HighwayMenu.runnRotation = true;

       
		cameraAudio.clip = bg1_sound;
        cameraAudio.Play();
		
		
		PauseBtn = GUIItils.FindAndFit("PauseBtn");
        HeroRef = GUIItils.FindAndFit("HeroRef");
        opponentRef = GUIItils.FindAndFit("opponentRef");
        footer_gui = GUIItils.FindAndFit("footer_gui");



        // Counts races started across sessions through PlayerPrefs; a missing key reads as 0, so
        // the first race stores 1.
        PlayerPrefs.SetInt(gameEnum.Noofplays, PlayerPrefs.GetInt(gameEnum.Noofplays) + 1);
        InHelp = false;

        Time.timeScale = 1;
		// The help panel opens when the Newuser pref is still 0 or multitouch.learnMode is on.
		if (PlayerPrefs.GetInt(gameEnum.Newuser) == 0 || multitouch.learnMode)
        {
            HelpHolderr.SetActive(true);
        }

        displayMinutes2 = 0;

        // The first entry of AllCameras becomes the anchor that Update lerps toward, so AllCameras
        // must have at least one entry.
        CamRef = AllCameras[0];

        PathChanger.TracksCalledtimes = 0;
        TryagainHolder.SetActive(false);

        mee = this;
        // Restarts the countdown from this moment, so the race timer measures from scene start
        // until it is reset again.
        ResetTimer();

        stopthiscamera = false;
        try
        {
            // The prefab name carries the upgrade count, so timesclicked 7 loads HeroCar7. If this
            // block throws a NullReferenceException, for example when DragRacingUpgrade.mee is
            // null, the catch block spawns HeroCar0 instead.
            HeroCar = Instantiate(Resources.Load("HeroCar" + DragRacingUpgrade.mee.timesclicked)) as GameObject;
            print(" clicked times " + DragRacingUpgrade.mee.timesclicked);
            // Maps the upgrade count to a grade band: 0–4 gives 0, 5–9 gives 5, 10–15 gives 10 and
            // 16–22 gives 15, while 23 or more leaves CarGardeNum unchanged. For example,
            // timesclicked 12 fails the first two tests and sets 10.
            if (DragRacingUpgrade.mee.timesclicked < 5)
            {
                DragRaceMenu.CarGardeNum = 0;
            }
            else if (DragRacingUpgrade.mee.timesclicked < 10)
            {
                DragRaceMenu.CarGardeNum = 5;
            }
            else if (DragRacingUpgrade.mee.timesclicked < 16)
            {
                DragRaceMenu.CarGardeNum = 10;
            }
            else if (DragRacingUpgrade.mee.timesclicked < 23)
            {
                DragRaceMenu.CarGardeNum = 15;
            }
        }
        catch (NullReferenceException)
        {
            // In the fallback the base car is spawned, the Player-tagged object is renamed aa, and
            // CarGardeNum keeps its earlier value.
            HeroCar = Instantiate(Resources.Load("HeroCar" + 0)) as GameObject;
             target = GameObject.FindGameObjectWithTag("Player").transform;
             target.name = "aa";
        }

        HeroCar.transform.position = PlayerPosition.position;
		HeroRef.gameObject.transform.position = new Vector3(0.21f,
		                                                    HeroRef.gameObject.transform.position.y,
		                                                    HeroRef.gameObject.transform.position.z);
		opponentRef.gameObject.transform.position = new Vector3(0.21f,
		                                                        opponentRef.gameObject.transform.position.y,
		                                                        opponentRef.gameObject.transform.position.z);

        GameObject[] runnerrMat = GameObject.FindGameObjectsWithTag("carBodyy");
        foreach (GameObject MatBody in runnerrMat)
        {
        }

        GameObject[] runnerTyreMat = GameObject.FindGameObjectsWithTag("Tyres");

        foreach (GameObject MatTyre in runnerTyreMat)
        {
        }

        GameObject[] vinyl = GameObject.FindGameObjectsWithTag("Vinyls");

        foreach (GameObject ViMat in vinyl)
        {
        }



        print("coimng in cameraa" + 2);
        // The camera follows whichever object carries the Player tag, looked up after the hero car
        // is spawned. Update compares this object's name with playerCrashed to detect a crash.
        target = GameObject.FindGameObjectWithTag("Player").transform;

        aireffect.SetActive(false);
        ScoreGui = GUIItils.FindAndFit("SCORE_gui");
        TimerGui = GUIItils.FindAndFit("TimerGui");
        DistanceGui = GUIItils.FindAndFit("DistanceGui");
        PauseGui = GUIItils.FindAndFit("pausegui");

        Pauseboardd = GUIItils.FindAndFit("PAUSE_board");
        Closebtn = GUIItils.FindAndFit("closebtn");
        PauseBgg = GUIItils.FindAndFit("pausebg");
        pause_Sound = GUIItils.FindAndFit("options_Sound");
        PauseMoregames = GUIItils.FindAndFit("pause moregames");
        PauseTryagain = GUIItils.FindAndFit("pausehome");
        PauseHome = GUIItils.FindAndFit("pausetryagain");
        PauseHolderr.SetActive(false);
        TaskHolder.SetActive(false);
		
		speedometer.SetActive(false);



         PromiseAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
    }

    public void switchtoSound(GameObject aa, int soundNum, bool loopit, float delay)
    {
    }

	
	////timer
    public static void ResetTimer()  
     {  
          startTime = Time.time;  
     }

    /// <summary>
    /// The text is recomputed only while the race has started and lvlcomplete.winneris is none;
    /// otherwise the last texta stays on screen.
    /// </summary>
    void OnGUI()
    {
        if (camfollow.GameStartNow && lvlcomplete.winneris == "none")
        {
            myStyle.fontSize = Screen.width / 35;
            float guiTime = Time.time - startTime;
            restSeconds = countDownSeconds- guiTime;  
            // Rounding up makes the display change only after a whole second has passed. For
            // example, countDownSeconds 90 with 15.3 s elapsed gives 74.7, which rounds to 75 and
            // shows as 01:15. After expiry the value turns negative and Math.Abs shows its size,
            // so -65 gives remainder -5 and quotient -1 and displays as 01:05.
            roundedRestSeconds = Mathf.CeilToInt(restSeconds);  
            displaySeconds = Math.Abs(roundedRestSeconds % 60);  
            displayMinutes = Math.Abs(roundedRestSeconds / 60);  
            texta = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
        }
        Timer_text.fontSize = Screen.width / 35;
        Timer_text.text = texta;
    }

    void Update()
    {
        // Before the race, with free camera off, the camera eases toward CamRef's pose instead of
        // following.
        if (!GameStartNow && !FreeCamera)
        {
            transform.position = Vector3.Lerp(transform.position, CamRef.transform.position, Time.deltaTime * lerpspeed);
            transform.rotation = Quaternion.Slerp(transform.rotation, CamRef.transform.rotation, Time.deltaTime * lerpspeed);
        }


        if (Input.GetMouseButtonDown(0))
        {
            // A click on the pause button counts only when the speedometer object is not marked
            // static. Setting timeScale to 0 freezes physics and scaled-time coroutines, and the
            // car's audio is muted.
            if (PauseBtn.GetScreenRect().Contains(Input.mousePosition) && !this.GetComponent<camfollow>().speedometer.isStatic)
            {
                print(" kklkljk; " + this.GetComponent<camfollow>().speedometer.isStatic);
                carControlls.Ispause = true;
                Time.timeScale = 0;
                HeroCar.GetComponent<AudioSource>().volume = 0;
                PauseHolderr.SetActive(true);

            }
        }
        // The pause menu buttons are hit-tested only while carControlls.Ispause is true.
        if (Input.GetMouseButtonDown(0) && carControlls.Ispause)
        {
            if (Closebtn.GetScreenRect().Contains(Input.mousePosition))
            {
                print("closeeee");
                carControlls.Ispause = false;

                Time.timeScale = 1;
                HeroCar.GetComponent<AudioSource>().volume = 1;
                PauseHolderr.SetActive(false);
            }
            if (PauseTryagain.GetScreenRect().Contains(Input.mousePosition))
            {
                // timeScale is set back to 1 before loading; otherwise the next scene would start
                // frozen. The loading scene is told the target scene through Loading.levelName.
                Time.timeScale = 1;
                camfollow.fromIngame = true;
                carControlls.Ispause = false;
                Loading.loadNow = false;
                Loading.levelName = "DragRacingMenu";
                Application.LoadLevel("loading");
                print("pauseHome");
            }
            if (PauseHome.GetScreenRect().Contains(Input.mousePosition))
            {
                Time.timeScale = 1;
                carControlls.Ispause = false;
                Loading.loadNow = false;
                Loading.levelName = "MainGame";
                Application.LoadLevel("loading");
            }
            if (PauseMoregames.GetScreenRect().Contains(Input.mousePosition))
            {
                PromiseAdsManager.Instance.ShowMoreGamesNew();
            }
        }
        // Following needs a target that has not crashed, a started race and camMove on. The y and
        // z come from CamRef, while x tracks the target plus XAmount, so the camera slides along
        // the track.
        if (target && target.name != "playerCrashed" && GameStartNow && camfollow.camMove)
        {

			if(!CamtobeLerp){
				print("Zorbo  ::  aaaa");
				transform.position = new Vector3(target.position.x+XAmount, CamRef.transform.position.y, CamRef.transform.position.z);
			}
			else{
				// The in-car view eases the whole position toward CamRef.
				if(carControlls.cameraincar){
					transform.position = Vector3.Lerp(transform.position, CamRef.transform.position, Time.deltaTime * lerpspeed);
				}
				
				else{
					print("Zorbo  :: ");
					transform.position = new Vector3(target.position.x+XAmount, CamRef.transform.position.y, CamRef.transform.position.z);
				}
				
				
				
			}
            // While following, the rotation eases toward CamRef in every mode.
            transform.rotation = Quaternion.Slerp(transform.rotation, CamRef.transform.rotation, Time.deltaTime * lerpspeed);
        }
        else if(!camfollow.camMove)
        {
            // The goal is moved XAmount past the current x each frame, so the camera keeps
            // drifting along x while its height and depth settle at 28 and -72.
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x + XAmount, 28f, -72f), Time.deltaTime * lerpspeed);
        }

        else if (target.name == "playerCrashed" && !stopthiscamera)
        {
            StartCoroutine(tryagainshow());
            stopthiscamera = true;
            HeroCar.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
            HeroCar.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX;
            carControlls.mee.CarCam_obj.SetActive(true);
        }
    }

    /// <summary>
    /// Waits 2 s of scaled time, shows the try-again panel and then deactivates this camera's
    /// GameObject, which stops its Update and OnGUI.
    /// </summary>
    IEnumerator tryagainshow()
    {
        yield return new WaitForSeconds(2f);
        TryagainHolder.SetActive(true);
        this.gameObject.SetActive(false);

    }
    IEnumerator stopcamera()
    {
        yield return new WaitForSeconds(1f);
        stopthiscamera = true;
    }
}
