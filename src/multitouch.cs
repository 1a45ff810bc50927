using UnityEngine;
using System.Collections;

/// <summary>
/// The race's touch input. Before the start the first tap begins the countdown and holding the
/// screen revs the engine; during the race each tap is a gear shift graded by camfollow.ShiftName;
/// in learn mode a tap while the race is stopped for help closes the help panel instead.
/// </summary>
public class multitouch : MonoBehaviour {
	public static multitouch mee;
	/// <summary>
	/// One effect per grade in the order of grades below; index 3 is the stall's.
	/// </summary>
	public GameObject[] shiftEffect;
	public GameObject refposforeffect_startpoint;
	/// <summary>
	/// Set by the menu before the race loads.
	/// </summary>
	public static bool learnMode;
	public static bool falldownNeedle;
	public static bool racingengine;
	public static float racespeedforNeedle;
	public static int goodshiftCount;
	public static int perfectshiftCount;
	public static float RefCarSpeed;

	string[] grades = { "good", "perfect", "late" };
	float[] helpStartX;

	void Start () {
		mee = this;
		falldownNeedle = false;
		racingengine = false;
		racespeedforNeedle = 0;
		goodshiftCount = 0;
		perfectshiftCount = 0;
		RefCarSpeed = 0;
	}

	void Update () {
		if (!camfollow.IntilizetheRace)
		{
			if (Input.GetMouseButtonDown(0))
			{
				camfollow.IntilizetheRace = true;
				camfollow.mee.speedometer.SetActive(true);
				helpStartX = new float[camfollow.mee.HelpGui.Length];
				for (int i = 0; i < helpStartX.Length; i++)
				{
					helpStartX[i] = camfollow.mee.HelpGui[i].transform.position.x;
				}
				StartCoroutine(countdown());
			}
			return;
		}
		if (!camfollow.GameStartNow)
		{
			// Holding the screen revs the engine up to 90; letting go lets it fall back to 0.
			racingengine = Input.GetMouseButton(0);
			racespeedforNeedle = Mathf.Clamp(racespeedforNeedle + (racingengine ? 60 : -60) * Time.deltaTime, 0, 90);
			return;
		}
		if (!Input.GetMouseButtonDown(0) || carControlls.Ispause)
		{
			return;
		}
		if (SpeedometerDallelix.stoppedforhelp)
		{
			closehelp();
		}
		// A tap while the needle still drops from the last shift is not a new shift.
		else if (lvlcomplete.winneris == "none" && !SpeedometerDallelix.engineStalled && !falldownNeedle)
		{
			shift();
		}
	}

	/// <summary>
	/// Three seconds of countdown, then the go sound, and half a second later the race starts.
	/// </summary>
	IEnumerator countdown()
	{
		camfollow.mee.SecondaryAudio.clip = camfollow.mee.countdown_sound;
		camfollow.mee.SecondaryAudio.Play();
		yield return new WaitForSeconds(3);
		camfollow.IntilizetheRaceCheck = true;
		camfollow.mee.SecondaryAudio.clip = camfollow.mee.go_sound;
		camfollow.mee.SecondaryAudio.Play();
		yield return new WaitForSeconds(0.5f);
		camfollow.GameStartNow = true;
		camfollow.ResetTimer();
		cameraMovement.inMenu = false;
		// A practice race has no opponent.
		if (EnemyAi.mee)
		{
			EnemyAi.mee.ChangetheopponentGears();
		}
	}

	/// <summary>
	/// An early shift stalls the engine; any other moves up a gear and shows its grade while the
	/// needle drops back for half a second.
	/// </summary>
	void shift()
	{
		if (camfollow.ShiftName == "early")
		{
			SpeedometerDallelix.mee.stalledengine();
			return;
		}
		if (camfollow.ShiftName == "good")
		{
			goodshiftCount++;
		}
		if (camfollow.ShiftName == "perfect")
		{
			perfectshiftCount++;
		}
		if (carControlls.gearNum < carControlls.mee.cyvizaCarGears.Length - 1)
		{
			carControlls.gearNum++;
		}
		int grade = System.Array.IndexOf(grades, camfollow.ShiftName);
		shiftholder.mee.shiftholders.guiTexture.texture = shiftholder.mee.shiftss[grade];
		iTween.FadeTo(shiftholder.mee.shiftholders, iTween.Hash("alpha", 1, "time", 0.2f));
		shiftEffect[grade].SetActive(true);
		falldownNeedle = true;
		StartCoroutine(endshift(shiftEffect[grade]));
	}

	IEnumerator endshift(GameObject effect)
	{
		yield return new WaitForSeconds(0.5f);
		falldownNeedle = false;
		iTween.FadeTo(shiftholder.mee.shiftholders, iTween.Hash("alpha", 0, "time", 0.3f));
		effect.transform.position = new Vector3(refposforeffect_startpoint.transform.position.x, effect.transform.position.y, effect.transform.position.z);
		effect.SetActive(false);
	}

	/// <summary>
	/// Sends every help panel that was moved in back to where it stood when the race began.
	/// </summary>
	void closehelp()
	{
		for (int i = 0; i < helpStartX.Length; i++)
		{
			GameObject panel = camfollow.mee.HelpGui[i].gameObject;
			if (panel.transform.position.x != helpStartX[i])
			{
				iTween.MoveTo(panel, iTween.Hash("x", helpStartX[i], "time", 0.5f));
			}
		}
		SpeedometerDallelix.stoppedforhelp = false;
		camfollow.helpCount++;
	}
}
