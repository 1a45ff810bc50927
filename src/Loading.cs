/*
 * Shows a loading screen with a random hint and a spinning wheel, then loads the scene named in
 * the static levelName. Start clears loadNow and starts a coroutine that sets it after 0.1 s.
 * Update then calls Application.LoadLevel once that level's stream progress reports 1, so
 * levelName must be set before this scene starts.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	
	public static bool loadNow = false;
	public static string levelName = string.Empty;
	public GUIText hint_txt;
	private int randomNum;
	private float angle;
	public Texture2D wheelTexture;
	public Rect wheelPosition;
	private bool showRotater;
	private string[] Notes={"CHANGE THE GEAR WHEN GREEN LIGHTS TURNS ON FOR PERFECT SHIFT",
 							"SHARE OR LIKE BRIBEVIA GAMES TO GET FREE COINS",
							"COUSTMIZE YOUR CARS WITH COLOURS,VINYLS AND RIMS",
							"UPGRADE YOUR CAR TO WIN THE RACES",
							"PLAY QUICK RACE TO EARN MORE COINS TO UNLOCK NEW CARS",
							"TIMING IS IMPORTANT, SHIFT GEAR WHEN LIGHT TURNS INTO GREEN",
							"BE ALERT TO SHIFT GEAR WHEN BLUE LIGHT TURNS ON",
							"TRY TO AVOID OVERLAOD,THIS WILL REDUCE YOUR CAR PERFORMANCE",
							"PERFECT SHIFTS MAKES YOU EARN MORE COINS",
							"UNABLE TO PLAY THE GAME? PRACTICE GAME CONTROLS IN LEARN SESSION"
		};
	// Use this for initialization
  	void Start () {
		loadNow=false;
		hint_txt.fontSize=Screen.width/35;
		// Random.Range with ints excludes the maximum, so the index runs from 0 to Notes.Length -
		// 1.
		randomNum=Random.Range(0,Notes.Length);
		hint_txt.text=string.Empty+Notes[randomNum];
		StartCoroutine("loadLevel");
		// The size is divided as ints. A 1000 px wide screen gives a 40 x 40 square.
		wheelPosition=new Rect((Screen.width/1.35f),(Screen.height/1.12f),(Screen.width/25),(Screen.width/25));
	}
	void Update()
	{
		if(loadNow==true && Application.GetStreamProgressForLevel(levelName)==1)
		{
			
			Application.LoadLevel(levelName);
		}
		
	}
	
	IEnumerator loadLevel()
    {
        yield return new WaitForSeconds(0.1f);
        loadNow=true;
    }
	void OnGUI()
	{
		 // Adds 200 degrees per second of frame time on each OnGUI call; the matrix is saved and
		 // restored so only the wheel is drawn rotated.
		 angle += (100 * Time.deltaTime)*2;
     	 Matrix4x4 svMat = GUI.matrix; // save current matrix
     	 GUIUtility.RotateAroundPivot(angle, wheelPosition.center);
     	 GUI.DrawTexture(wheelPosition, wheelTexture);
    	 GUI.matrix = svMat; // restore matrix
	}
}
