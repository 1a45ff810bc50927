/*
 * Sets up a race scene: Start turns on exactly one of five road paths, sizes three GUI texts to
 * the screen width, resets the static thief flags, publishes the instance in mee and turns game
 * mode "none" into "quickrace". It then starts Enabletheif, which chooses opponentIndex from the
 * game mode and puts that Thiefs_go car beside the hero car. Start must finish normalising the
 * mode before the coroutine reads it, because the coroutine checks only "quickrace", "practice"
 * and "storymode".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AllPaths : MonoBehaviour {
	
	public GameObject[] AllPaths_go;
	
	public GameObject[] PathTriggers_go;
	
	public GameObject[] P_go;
	
	public GameObject[] Thiefs_go;
	
	public GUIText oboxx;
	
	public GUIText oboxx2;
	
	public GUIText sppedtext;
	
	public static bool ShowTheif;
	
	public static bool CamTargettoTheif;

	/// <summary>
	/// Static handle to the running instance, set in Start; Enabletheif reaches Thiefs_go through
	/// it.
	/// </summary>
	public static AllPaths mee = null;
	
	public GameObject[] roadPath;

	public static int opponentIndex;
	
	public static int roadPathIndex;
	
	public GameObject camerreffffarjun;
	
	public static GameObject referencesparkleholder;

	void Start () {
		// All five road paths are switched off first so that exactly one, picked by roadPathIndex,
		// ends up active; roadPathIndex must lie in 0..4.
		roadPath[0].SetActive(false);
		roadPath[1].SetActive(false);
		roadPath[2].SetActive(false);
		roadPath[3].SetActive(false);
		roadPath[4].SetActive(false);
		
		// Practice mode always forces path 1 and ignores any earlier value of roadPathIndex.
		if (DragRaceMenu.GameModeis == "practice") {
			roadPathIndex = 1;
		}
		print("path " + roadPathIndex);
		roadPath[roadPathIndex].SetActive(true);
		
		// Integer division keeps the sizes whole. For example, a screen width of 900 gives 20 for
		// the two smaller texts and 25 for oboxx.
		sppedtext.fontSize = Screen.width / 45;
		oboxx2.fontSize = Screen.width / 45;
		oboxx.fontSize = Screen.width / 35;
		
		ShowTheif = false;
		CamTargettoTheif = false;
		mee = this;
		
		// This has to run before Enabletheif so that a menu-less launch still gets a quickrace
		// opponent.
		if (DragRaceMenu.GameModeis == "none") {
			DragRaceMenu.GameModeis = "quickrace";
		}
		StartCoroutine(Enabletheif(0.1f));
	}
	
	void Update () {
	}
	
	void OnTriggerEnter(Collider obj)
	{
		print(obj.gameObject.name + " aaa :: trigger");
	}
	
	IEnumerator Enabletheif(float delay)
	{
		// The short wait defers reading camfollow.mee.HeroCar and ThiefPosition0 until after this
		// Start has returned.
		yield return new WaitForSeconds(delay);
		GameObject thiefpos = GameObject.Find("ThiefPosition0");
		
		if (DragRaceMenu.GameModeis == "quickrace") {
			// The integer Random.Range excludes its upper bound, so grade 2 yields 2 or 3.
			// CarGardeNum + 1 must still be a valid Thiefs_go index.
			opponentIndex = Random.Range(DragRaceMenu.CarGardeNum, DragRaceMenu.CarGardeNum + 2);
			// GetInt returns 0 for a missing key, so a fresh install also gets opponent 0.
			if (PlayerPrefs.GetInt(gameEnum.Newuser) <= 1) {
				opponentIndex = 0;
			}
		}
		if (DragRaceMenu.GameModeis == "practice") {
			opponentIndex = 0;
		}
		if (DragRaceMenu.GameModeis == "storymode") {
			print("change here");
			print(multiGuiholder_cyviza.currentOpponentNumber + "  Cleared opponents :: " + DragRaceMenu.OpponentsClearedNum + " in stage ? " + DragRaceMenu.comingfor);
			opponentIndex = multiGuiholder_cyviza.currentOpponentNumber;
		}
		print(DragRaceMenu.GameModeis + " mode name    grade num>" + DragRaceMenu.CarGardeNum + "  :: " + (opponentIndex + 1) + " th car  ");
		
		// In practice the thief is still positioned and reset below, but it stays hidden.
		if (DragRaceMenu.GameModeis == "practice") {
			mee.Thiefs_go[opponentIndex].SetActive(false);
		} else {
			mee.Thiefs_go[opponentIndex].SetActive(true);
		}
		
		// The x is taken from the hero car plus 2, while y and z come from the marker. A missing
		// ThiefPosition0 makes Find return null and this line throw.
		mee.Thiefs_go[opponentIndex].gameObject.transform.position = new Vector3(camfollow.mee.HeroCar.transform.position.x + 2f, thiefpos.gameObject.transform.position.y, thiefpos.gameObject.transform.position.z);
		mee.Thiefs_go[opponentIndex].GetComponent<BoxCollider>().isTrigger = false;
		mee.Thiefs_go[opponentIndex].rigidbody.velocity = Vector3.zero;
	}
	
}
