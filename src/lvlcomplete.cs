/*
 * Runs the trigger zones and the finish line of a drag race. The name of each GameObject picks its
 * role: death zones, side movers, camera switch points, or the finish. Camera triggers change the
 * camfollow singleton's active camera, its offset and its lerp speed, and set the camer view
 * flags. Update moves the cars and the camera offset a little each frame while its flags are set.
 * The finish trigger picks the winner once through the static runOnce and winneris fields. It then
 * stores rewards and times in static fields, saves coins and unlocks, and loads the results scene
 * after 3 seconds.
 */
using UnityEngine;
using System.Collections;

public class lvlcomplete : MonoBehaviour
{
	bool incresevalue;
	bool decresvalue;
    public static int RewardEarned;
    public static int opponentRewardEarned;
	/// <summary>
	/// winneris takes the values "none" during the race, "checkingwinner" briefly at the finish,
	/// and then "Hero" or "Opponent".
	/// </summary>
	public static string winneris="none";
    public static string herocompletedtime="0";
    public static string opponentcompletedtime = "0";
	public static bool runOnce;
	public GameObject herot;
	/// <summary>
	/// stopMovingCam becomes true once the camera offset drops below zero, and that stops further
	/// decrements in Update.
	/// </summary>
	bool stopMovingCam=false;
	GameObject theifcar;
	/// <summary>
	/// The three lerp flags are set by triggers and cleared by an Invoke one second later, so each
	/// movement lasts about one second.
	/// </summary>
	bool lerptheif=false;
	bool lerphero=false;
	public static bool autocontrol=false;
	bool lerphero2=false;
	/// <summary>
	/// Every instance's Start resets these shared statics, so they return to their start values
	/// whenever a scene with this script loads.
	/// </summary>
	public static float ypossCam=0;
	public static float zpossCam=0;
	
	void Start ()
	{
        RewardEarned = 0;
        opponentRewardEarned = 0;
        winneris = "none";
        runOnce = false;
        ypossCam = 0;
        zpossCam = 0;
        autocontrol = false;
        // This disables collisions between layers 4 and 5 across the whole physics world, not only
        // for this object.
        Physics.IgnoreLayerCollision(5, 4, true);
	}
	
	void Update ()
	{
		if (lerptheif)
		{
			print ("move it aa ");
			// The target is always 28 units past the current z, so the car moves at a steady rate
			// and does not ease in: 28 × 0.5 gives about 14 units per second along -z.
			theifcar.transform.position=Vector3.Lerp(theifcar.transform.position,new Vector3(theifcar.transform.position.x,theifcar.transform.position.y,theifcar.transform.position.z-28),Time.deltaTime*0.5f);
		}
		
		if (lerphero)
		{
			// The hero uses the same constant-rate scheme at 28.3 × 0.3, which is about 8.5 units
			// per second along -z.
			camfollow.mee.HeroCar.transform.position=Vector3.Lerp(camfollow.mee.HeroCar.transform.position,new Vector3(camfollow.mee.HeroCar.transform.position.x,camfollow.mee.HeroCar.transform.position.y,camfollow.mee.HeroCar.transform.position.z-28.3f),Time.deltaTime*0.3f);
		}
		
		if (lerphero2)
		{
			// This target is a fixed z of -18, so the hero eases toward it, covering about
			// deltaTime of the remaining gap each frame.
			camfollow.mee.HeroCar.transform.position=Vector3.Lerp(camfollow.mee.HeroCar.transform.position,new Vector3(camfollow.mee.HeroCar.transform.position.x,camfollow.mee.HeroCar.transform.position.y,-18f),Time.deltaTime*1f);
		}
		
		if (cameraMovement.inMenu==false)
		{
			
			if (incresevalue&&winneris =="none")
			{
				camfollow.mee.XAmount+=0.04f;
				if (camfollow.mee.XAmount>=4.4f)
				{
					incresevalue=false;
					stopMovingCam=false;
				}
			}
			
			// This fires while the opponent moves faster than 40 along x and the hero trails it in
			// x. It switches to camera 2, and decresvalue keeps the switch from running twice
			// before the decrement below.
			if (AllPaths.mee.Thiefs_go[AllPaths.opponentIndex].rigidbody.velocity.x>40)
			{
				if(camfollow.mee.HeroCar.transform.position.x<AllPaths.mee.Thiefs_go[AllPaths.opponentIndex].transform.position.x&&decresvalue==false)
				{
					camfollow.mee.CamRef=camfollow.mee.AllCameras[2];
					decresvalue=true;
					camfollow.CamtobeLerp=true;
				}
			}
			
			// Each decrement clears decresvalue, so the offset drops by 0.2 per frame only while
			// the check above keeps setting it again. From 0.1 one step gives -0.1, and the next
			// frame sets stopMovingCam.
			if (decresvalue && stopMovingCam==false && winneris =="none")
			{
				if (camfollow.mee.XAmount>=0)
				{
					camfollow.mee.XAmount-=0.2f;
					decresvalue=false;
				}
				else
				{
					stopMovingCam=true;
				}
			}
		}
	}

   IEnumerator changecam()
   {
		yield return new WaitForSeconds(2);
   }
   void stoplerp()
   {
	lerptheif=false;
   }
	void stoplerphero()
	{
		lerphero=false;
		autocontrol=false;
	}
	void stoplerphero2()
	{
		lerphero2=false;
	}
	void OnTriggerEnter (Collider obj){
		print(transform.name + " : obj " + obj.gameObject.tag);
        // When the opponent's death zone touches the ground, the opponent's gearbox and AI on the
        // parent are disabled.
        if (name == "enemydie")
        {
            if (obj.gameObject.tag == "ground")
            {
                transform.parent.GetComponent<opponentGearBox>().enabled = false;
                transform.parent.GetComponent<EnemyAi>().enabled = false;
            }
        }

        if (name == "herodie")
        {
            if (obj.gameObject.tag == "ground")
            {
                // The hero's engine stalls on touching the ground only if the hero has not already
                // won.
                if (winneris != "Hero")
                {
                    SpeedometerDallelix.engineStalled = true;
                }
            }
        }

		 if (name=="SideMover")
		 {
			if(obj.gameObject.tag=="Theif")
			{
				print ("move it ");
				// The thief car is taken from the current opponent slot, not from the collider
				// that entered.
				lerptheif=true;
				theifcar=AllPaths.mee.Thiefs_go[AllPaths.opponentIndex];
				Invoke("stoplerp",1);
			}
			
			if (obj.gameObject.tag=="Player")
			{
				lerphero=true;
				Invoke("stoplerphero",1);
				// autocontrol stays true until stoplerphero runs one second later.
				autocontrol=true;
			}
		}
		
		else if(name =="CamTrigger")
		{
			if (winneris == "none")
			{
				// If the hero is ahead in x, camera 1 is used with offset 6. Otherwise camera 4 is
				// used with offset 0. This only happens during the race.
				if(camfollow.mee.HeroCar.transform.position.x>AllPaths.mee.Thiefs_go[AllPaths.opponentIndex].transform.position.x)
				{
					camfollow.mee.CamRef=camfollow.mee.AllCameras[1];
					camfollow.mee.XAmount=6;
				}
				else
				{
					camfollow.mee.CamRef=camfollow.mee.AllCameras[4];
					camfollow.mee.XAmount=0;
				}

				camfollow.lerpspeed=1;
			}
		}
		
		else if(name =="CamTriggerOut")
		{
			// This moves to camera 6, and the camer flags select view 1 with camview off.
			camfollow.mee.CamRef=camfollow.mee.AllCameras[6];
			camfollow.mee.XAmount=0;
			camfollow.lerpspeed=1.5f;
            camer.camview = false;
            camer.camchange1 = true;
            camer.camchange2 = false;
            camer.camchange3 = false;
            camer.camchange4 = false;
		}
	
        else if (name == "CamTriggerOut1")
		{
			if (obj.gameObject.tag=="Theif")
			{
				// A thief entering here has its rotation reset to zero on all axes.
				obj.gameObject.transform.eulerAngles=new Vector3(0,0,0);
			}
			
			if (camfollow.mee.HeroCar.gameObject.tag=="Player")
			{
			}
			

		}
		
		else if(name =="CamTriggerOutBridge")
		{
			// The bridge exit uses camera 12 with a slow lerp speed of 0.5.
			camfollow.mee.CamRef=camfollow.mee.AllCameras[12];
			camfollow.mee.XAmount=0;
			camfollow.lerpspeed=0.5f;				
		}
		
		else if(name =="CamTriggerback2")
		{		
			// This moves to camera 13, and the camer flags select view 2.
			camfollow.mee.CamRef=camfollow.mee.AllCameras[13];
			camfollow.mee.XAmount=0;
			camfollow.lerpspeed=0.5f;
            camer.camchange1 = false;
            camer.camchange2 = true;
            camer.camchange3 = false;
            camer.camchange4 = false;
		}
		
	else	if(name =="CamTriggerback3")
		{			
			camfollow.mee.CamRef=camfollow.mee.AllCameras[14];
			camfollow.mee.XAmount=0;
			camfollow.lerpspeed=0.5f;			
		}
		
		else if(name =="CamTriggerOut2")
		{
			// This moves to camera 10 and selects view 3 with camview off.
			camfollow.mee.CamRef=camfollow.mee.AllCameras[10];
			camfollow.mee.XAmount=0;
			camfollow.lerpspeed=1f;
            camer.camview = false;


            camer.camchange1 = false;
            camer.camchange2 = false;
            camer.camchange3 = true;
            camer.camchange4 = false;
		}
		
		else if(name =="CamTriggerOutTotal")
		{
			// The camera reference is detached from its parent. The camfollow camera is switched
			// off, and FlowCamera is turned on at the same position and rotation, so the view does
			// not jump. Incamera then follows FlowCamera.
			AllPaths.mee.camerreffffarjun.gameObject.transform.parent=null;
			camfollow.mee.CamRef=camfollow.mee.AllCameras[11];
			camfollow.mee.XAmount=6;
			camfollow.lerpspeed=0.5f;
            camfollow.mee.GetComponent<Camera>().enabled = false;
			camfollow.mee.FlowCamera.SetActive(true);
			camfollow.mee.FlowCamera.transform.position=camfollow.mee.gameObject.transform.position;
			camfollow.mee.FlowCamera.transform.rotation=camfollow.mee.gameObject.transform.rotation;
			camfollow.mee.Incamera.transform.parent=camfollow.mee.FlowCamera.transform;
            camer.camview = false;
            camer.camchange1 = false;
            camer.camchange2 = false;
            camer.camchange3 = true;
            camer.camchange4 = false;
		}
		
		
		
		else if(name =="CamTriggerInTotal")
		{
			// The camera reference goes back under the car animator's parent. Only lerphero2 is
			// kept running, so the hero eases toward z -18 for one second.
			AllPaths.mee.camerreffffarjun.gameObject.transform.parent=carControlls.mee.caranimater.transform.parent;

			camfollow.mee.CamRef=camfollow.mee.AllCameras[1];
			camfollow.mee.XAmount=6;
            camfollow.camMove = true;
            camer.camview = true;
            camer.camchange1 = false;
            camer.camchange2 = false;
            camer.camchange3 = false;
            camer.camchange4 = false;
            lerphero = false;
            lerphero2 = true;
            Invoke("stoplerphero2", 1f);
			
		}
		
		else if(name =="CamTriggerIn")
		{
			// This moves to camera 7 with a lerp speed of 0.5.
			camfollow.mee.CamRef=camfollow.mee.AllCameras[7];
			camfollow.mee.XAmount=0;
			camfollow.lerpspeed=0.5f;
		}
		
		else if(name =="CamTriggerIn1")
		{
			print (" checkkkkkkkk  aa "+runOnce);
			// This moves to camera 8 and selects view 1.
			camfollow.mee.CamRef=camfollow.mee.AllCameras[8];
			camfollow.mee.XAmount=0;
			camfollow.lerpspeed=0.8f;		
            camer.camchange1 = true;
            camer.camchange2 = false;
            camer.camchange3 = false;
            camer.camchange4 = false;
		}
		
        if (name=="LevelComplete")
        {
            // runOnce is static and reset in Start, so only the first car to reach the finish
            // decides the result, once per race.
            if (!runOnce)
            {
                print ("complete level");
                carControlls.mee.AudioSource1.volume = 1;
                carControlls.mee.AudioSource1.pitch = 1;
                // The finish plays the non-looping clip at index 6 of camfollow's EngineSounds, at
                // full volume and normal pitch.
                carControlls.mee.AudioSource1.clip = camfollow.mee.EngineSounds[6];
                carControlls.mee.AudioSource1.loop = false;
                carControlls.mee.AudioSource1.Play();
                print (obj.gameObject.tag+" :lcomplete: ");
                runOnce=true;
                AllPaths.referencesparkleholder.SetActive(true);
                winneris="checkingwinner";
                // Any collider not tagged Theif is tagged Player, so every finisher counts as
                // either hero or opponent.
                if (obj.gameObject.tag!="Theif")
                {
                    obj.gameObject.tag="Player";
                }

                // winneris is "checkingwinner" at this point, so only the tag decides which branch
                // runs, and exactly one branch does.
                if (obj.gameObject.tag=="Player" && winneris!="Opponent")
                {
                    camfollow.mee.PlayerPosition.gameObject.audio.pitch=1;
                    camfollow.mee.switchtoSound(camfollow.mee.PlayerPosition.gameObject,12,false,1f);
                    winneris="Hero";
                    camfollow.mee.CamRef=camfollow.mee.AllCameras[3];
                    camfollow.mee.XAmount=20;
                    StartCoroutine(callnewpage("DragRacingLevelComplete",3f));
                    camfollow.lerpspeed=1;
                    if (DragRaceMenu.GameModeis == "storymode")
                    {
                        print(multiGuiholder_cyviza.currentOpponentNumber + "   ................. "+PlayerPrefs.GetInt(gameEnum.UnlockedLevels));
                        // The unlock count rises only when the opponent just beaten (zero-based)
                        // is at or past it. Beating opponent index 2 with 2 unlocked gives 3.
                        // Replaying an earlier opponent leaves the count unchanged.
                        if (multiGuiholder_cyviza.currentOpponentNumber >= PlayerPrefs.GetInt(gameEnum.UnlockedLevels))
                        {
                            PlayerPrefs.SetInt(gameEnum.UnlockedLevels, PlayerPrefs.GetInt(gameEnum.UnlockedLevels) + 1);
                        }
                        DragRaceMenu.OpponentsClearedNum=PlayerPrefs.GetInt(gameEnum.UnlockedLevels);
                        print(DragRaceMenu.OpponentsClearedNum + " cleared track " + (DragRaceMenu.OpponentsClearedNum % 5));
                        // The reward is the entry of the opponent just cleared: a count of 3 pays
                        // storyModeRewards[2], and the opponent gets half of that.
                        DragRaceMenu.TotalCoins += DragRaceMenu.storyModeRewards[DragRaceMenu.OpponentsClearedNum - 1];
                        RewardEarned = DragRaceMenu.storyModeRewards[DragRaceMenu.OpponentsClearedNum - 1];
                        opponentRewardEarned = RewardEarned / 2;
                        // Every fifth cleared opponent (5, 10, 15, ...) marks the stage as
                        // cleared, and counts it once.
                        if ((DragRaceMenu.OpponentsClearedNum % 5) == 0)
                        {
                            selectOpponent.IsStageCleared = true;
                            // StagesCleared only goes up while it is below cleared/5. At 10
                            // cleared it can reach 2 and no higher.
                            if (DragRaceMenu.StagesCleared < DragRaceMenu.OpponentsClearedNum / 5)
                            {
                                DragRaceMenu.StagesCleared++;
                            }
                        }
                    }
                    else
                    {
                        // Modes other than story mode pay a flat 1000 coins and give the opponent
                        // 500.
                        DragRaceMenu.TotalCoins += 1000;
                        RewardEarned = 1000;
                        opponentRewardEarned=RewardEarned/2;
                    }
                    // The running coin total is cast to int and saved every time the hero wins.
                    PlayerPrefs.SetInt(gameEnum.DTotalCoins, (int)DragRaceMenu.TotalCoins);
                    herocompletedtime=camfollow.mee.texta;
                    // The loser's time is shown as the winner's display time plus 5 seconds (plus
                    // 10 when the hero loses below), carried into minutes: 1:58 gives 2 minutes 3.
                    opponentcompletedtime = (camfollow.displayMinutes + (camfollow.displaySeconds + 5) / 60) + ":" + (camfollow.displaySeconds + 5) % 60;
                }
                else if(obj.gameObject.tag=="Theif" && winneris!="Hero")
                {
                    print(" opponent won");
                    // When the opponent wins, the hero earns nothing and the opponent is shown
                    // 2000. The camera swings to camera 4 with offset -10.
                    winneris="Opponent";
                    camfollow.mee.CamRef=camfollow.mee.AllCameras[4];
                    camfollow.mee.XAmount=-10;
                    camfollow.lerpspeed=2;
                    StartCoroutine(callnewpage("DragRacingLevelComplete",3f));
                    RewardEarned = 0;
                    opponentRewardEarned = 2000;
                    opponentcompletedtime = camfollow.mee.texta;
                    herocompletedtime = (camfollow.displayMinutes + (camfollow.displaySeconds + 10) / 60) + ":" + (camfollow.displaySeconds + 10) % 60;
					
                }

                // The flag animation starts two seconds after the finish, no matter who won.
                Invoke("moveFlag", 2);
            }
        }
    }

    void moveFlag()
    {
        // MoveFrom snaps the flag to x 18.3 and y 25, then moves it back to where it started over
        // 0.5 seconds at a linear pace.
        iTween.MoveFrom(camfollow.mee.flag.gameObject, iTween.Hash("x",18.3f,
            "y", 25,
            "time", 0.5f,
            "easetype", "linear"));

        camfollow.mee.flagcamera.SetActive(true);
    }

    /// <summary>
    /// This receives an int from a tween update and stores it in the static ypossCam.
    /// tweenOnUpdateCallBackz does the same for zpossCam.
    /// </summary>
    void tweenOnUpdateCallBack(int value)
    {
        ypossCam = value;
    }
    void tweenOnUpdateCallBackz(int value)
    {
        zpossCam = value;
    }

	/// <summary>
	/// Loads scene levelName after delay seconds, scaled by Time.timeScale.
	/// </summary>
	IEnumerator callnewpage(string levelName,float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(levelName);
    }
	
	/// <summary>
	/// After one scaled second, this switches to camera 3 and sets the time scale back to 1.
	/// </summary>
	IEnumerator Movecamera()
	{
		yield return new WaitForSeconds(1);
		camfollow.mee.CamRef=camfollow.mee.AllCameras[3];
		camfollow.lerpspeed=1;
		Time.timeScale=1;
	}
}
