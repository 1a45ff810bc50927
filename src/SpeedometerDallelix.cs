/*
 * Drives the rev needle and the shift-timing lights. While the engine runs, no winner is set and
 * play is not paused for help, the needle's y angle during the race picks camfollow.ShiftName and
 * the lights. In learnMode it can also set stoppedforhelp and slide in a help panel, which freezes
 * this logic. A needle past 270 degrees, or a call to stalledengine, marks the engine stalled,
 * shows the stall banner and effect, and disableeffect later tidies them up.
 */
using UnityEngine;
using System.Collections;

public class SpeedometerDallelix : MonoBehaviour {
public GameObject yellowLight;
	public GameObject blueLight;
	public GameObject greenLight;	
	public GameObject red1Light;
	public GameObject red2Light;
	float reading =0;
	bool runonce = true;
	
	public static SpeedometerDallelix mee=null;	
	/// <summary>
	/// Set by the needle check or by stalledengine; this class clears it only in Start.
	/// </summary>
	public static bool engineStalled  ;
	
	bool Moveeffect;
	GameObject objtomove ;
	
/// <summary>
/// Once true, the needle logic in Update is skipped; this class resets it only in Start.
/// </summary>
public static	 bool stoppedforhelp ;

public static bool playSoundOnce;

/// <summary>
/// When true, stalledengine only slows the car.
/// </summary>
public bool stopengineStall ;
	
	// Use this for initialization
	void Start () {
		
		
		playSoundOnce = true;
		
		stoppedforhelp = false;
		
 		print(" stopped for help at start");
		
		mee = this;
	engineStalled = false;
	yellowLight.SetActive(false);
			blueLight.SetActive(false);
			greenLight.SetActive(false);
			red1Light.SetActive(false);			
			red2Light.SetActive(false);		
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!engineStalled && ( lvlcomplete.winneris == "none" ) && !stoppedforhelp)
		{
		if(camfollow.GameStartNow)
		{
			if(multitouch.falldownNeedle)
		 	{
				 // While falldownNeedle is set, the target is cyvizaCarRpms[0] × 1.2, smoothed
				 // 80/20 like the other readings.
				 reading = 0.8f*reading + 0.2f*((multitouch.falldownNeedle)? (carControlls.mee.cyvizaCarRpms[0]*1.2f):0);
				 transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,reading,0),Time.deltaTime*2.0f);	
		 	}
			else
			{
			// Thresholds are tested from high to low, so 175 is "late", 165 "perfect", 150 "good"
			// and 100 "early".
			if(transform.localEulerAngles.y>170)
			{
				// In learnMode a late shift always pauses for help, a perfect one only when
				// helpCount is 1, and a good one only when helpCount is 0.
				if(multitouch.learnMode)
				{
					stoppedforhelp = true;
					print (" stopped for help");
					// Slides the chosen HelpGui entry to x 0.46 over one second.
					iTween.MoveTo(camfollow.mee.HelpGui[4].gameObject,iTween.Hash("x",0.46,"delay",0,"time",1.0f));
				}		
			
				camfollow.ShiftName="late";
				blueLight.SetActive(false);
				greenLight.SetActive(false);
				red1Light.SetActive(true);
			}
			else if(transform.localEulerAngles.y>160)
			{
			 		
				if(multitouch.learnMode)
				{
				if(camfollow.helpCount==1)
				{
					stoppedforhelp = true;
						print (" stopped for help");
						iTween.MoveTo(camfollow.mee.HelpGui[2].gameObject,iTween.Hash("x",0.46,"delay",0,"time",1.0f));
				}
				}
				camfollow.ShiftName="perfect";
				blueLight.SetActive(false);
				greenLight.SetActive(true);
			}else if(transform.localEulerAngles.y>140)
			{
				if(multitouch.learnMode)
				{
					if(camfollow.helpCount == 0)
					{
						stoppedforhelp = true;
						print (" stopped for help");
					iTween.MoveTo(camfollow.mee.HelpGui[3].gameObject,iTween.Hash("x",0.46,"delay",0,"time",1.0f));
					}
				}
				
				camfollow.ShiftName="good";
				blueLight.SetActive(true);
			}
			else	
			{
				camfollow.ShiftName="early";				
				runonce = true;
			}		
				// Above 95 degrees the target is cyvizaCarRpms[1] × 1.2; otherwise it is a fixed
				// 120.00001. The current gear's cyvizaCarGears value sets the ease rate in both
				// cases.
				if(transform.localEulerAngles.y>95)
						{				
				 reading = 0.8f*reading + 0.2f*((!multitouch.falldownNeedle)? (carControlls.mee.cyvizaCarRpms[1]*1.2f):0);
				 transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,reading,0),Time.deltaTime*carControlls.mee.cyvizaCarGears[carControlls.gearNum]);	
					}
				else
				{
					reading = 0.8f*reading + 0.2f*((!multitouch.falldownNeedle)? 120.00001f:0);
				 transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,reading,0),Time.deltaTime*carControlls.mee.cyvizaCarGears[carControlls.gearNum]);	
				}
			}		
			}
			else if(camfollow.IntilizetheRaceCheck)
			{
			// With a constant 19.2 added, the reading settles at 19.2 / 0.2 = 96.
			reading = 0.8f*reading + 19.2f;
			 transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,reading,0),Time.deltaTime*5.0f);	
			}
			else
			{
				// Before the race the needle follows racespeedforNeedle × 2 while racingengine is
				// set.
				reading = 0.8f*reading + 0.2f*((multitouch.racingengine)? (multitouch.racespeedforNeedle*2.0f):0);
				 transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,reading,0),Time.deltaTime*5.0f);
			}

			if(camfollow.GameStartNow)
			{	
				// Unity reports localEulerAngles in 0 to 360, so the stall fires when the needle
				// passes 270.
				if( ((transform.localEulerAngles.y>270) || ((transform.localEulerAngles.y<0))))
					{
						engineStalled = true;
						 print("engine staleedd");
						shiftholder.mee.shiftholders.transform.guiTexture.texture = shiftholder.mee.shiftss[4];
						
		objtomove = multitouch.mee.shiftEffect[3];
			Moveeffect = true;
			multitouch.mee.shiftEffect[3].SetActive(true);			
						
		iTween.MoveTo(shiftholder.mee.shiftholders.transform.guiTexture.gameObject,iTween.Hash("x",0.25f,"time",0.5f));
		iTween.FadeTo(shiftholder.mee.shiftholders.transform.guiTexture.gameObject,iTween.Hash("alpha",1,"time",0.5f));
		
		// Hides the green light and the effect after the banner has shown.
		StartCoroutine(disableeffect(mee.greenLight,shiftholder.mee.shiftholders.transform.guiTexture,objtomove));
					}
			}
			
		}
		else if(engineStalled)
		{
			
			// While stalled, the banner tween is issued again every frame.
			iTween.MoveTo(shiftholder.mee.shiftholders.transform.guiTexture.gameObject,iTween.Hash("x",0.25f,"time",0.5f));
		iTween.FadeTo(shiftholder.mee.shiftholders.transform.guiTexture.gameObject,iTween.Hash("alpha",1,"time",0.5f));	
		}
		
		// The looping engine clip starts once, until playSoundOnce is set true again; this class
		// does that only in Start.
		if((camfollow.ShiftName=="late") || (camfollow.ShiftName=="perfect"))
		{
			if(playSoundOnce)
			{
				playSoundOnce =false;
				carControlls.mee.AudioSource1.volume = 1.0f;
				carControlls.mee.AudioSource1.pitch = 1.1f;
				carControlls.mee.AudioSource1.clip= camfollow.mee.EngineSounds[8];
					carControlls.mee.AudioSource1.loop = true;
					carControlls.mee.AudioSource1.Play();	
			}
		}
	}
	
	public void stalledengine()
	{
		 print(camfollow.mee.HeroCar.rigidbody.velocity.x + " refspeed "+multitouch.RefCarSpeed);
		// Above 60 the car loses 2 of its x speed and gets a y velocity of -2 and zero z.
		if(camfollow.mee.HeroCar.rigidbody.velocity.x>60)
		{
			camfollow.mee.HeroCar.rigidbody.velocity = new Vector3(camfollow.mee.HeroCar.rigidbody.velocity.x-2,-2,0);
		}
		if(!stopengineStall)
		{
		engineStalled = true;
		shiftholder.mee.shiftholders.transform.guiTexture.texture = shiftholder.mee.shiftss[4];
		
		objtomove = multitouch.mee.shiftEffect[3];
			Moveeffect = true;
			multitouch.mee.shiftEffect[3].SetActive(true);			
						
		iTween.MoveTo(shiftholder.mee.shiftholders.transform.guiTexture.gameObject,iTween.Hash("x",0.25f,"time",0.5f));
		iTween.FadeTo(shiftholder.mee.shiftholders.transform.guiTexture.gameObject,iTween.Hash("alpha",1,"time",0.5f));
		
		StartCoroutine(disableeffect(mee.greenLight,shiftholder.mee.shiftholders.transform.guiTexture,objtomove));
		
		carControlls.mee.AudioSource1.volume = 0.5f;
		carControlls.mee.AudioSource1.pitch = 1.0f;
		carControlls.mee.AudioSource1.clip= camfollow.mee.EngineSounds[6];
		carControlls.mee.AudioSource1.loop = false;
		carControlls.mee.AudioSource1.Play();
		}
	}
	
	/// <summary>
	/// After 0.5 s the light is hidden. 0.2 s later the effect is moved back to the start point's x
	/// and disabled. The banner tween is then repeated after a further 0.2 s and 0.5 s.
	/// </summary>
	IEnumerator disableeffect (GameObject shiftLight , GUITexture banner , GameObject effect)
	{
		yield return new WaitForSeconds(0.5f);
		shiftLight.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		Moveeffect = false;
		
		iTween.MoveTo(banner.gameObject,iTween.Hash("x",0.25f,"time",0.5f));
		iTween.FadeTo(banner.gameObject,iTween.Hash("alpha",1,"time",0.5f));
		
		effect.transform.position = new Vector3(multitouch.mee.refposforeffect_startpoint.transform.position.x,effect.transform.position.y,effect.transform.position.z);
		effect.SetActive(false);
		
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(banner.gameObject,iTween.Hash("x",0.25f,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(banner.gameObject,iTween.Hash("x",0.25f,"time",0.5f));
	}
}
