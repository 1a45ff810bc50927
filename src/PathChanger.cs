/*
 * Moves a track piece into place when the player enters a path trigger. It picks a piece from
 * AllPaths.mee, moves it to the x of the current p object, and advances the static trigger and p
 * references to that piece. Start seeds these statics from the scene objects p0, Turn0 and
 * PathTrigger0, and every instance shares them.
 */
using UnityEngine;

public class PathChanger : MonoBehaviour 
{
	public static GameObject mainRef_dallelix=null;
	private GameObject curve0;
	private GameObject curve1;
	private GameObject curve2;
	private GameObject p2;
	
	private int R,RC;
	
	public static GameObject newCurve;
	public static GameObject pathHidded;
	public static GameObject CurrentCurveTrigger;
	public static int newCurveName;
	public static int LastCurveNum;
	private Transform tempObj;	
	public static Vector3 tempPos;
 	public static string pathTrig;
	private int maxPath=3;
	private int minPath=1;
    public static int Pnum;
    private GameObject ChildFallingPath2;
	public static bool crashNow;
	public static GameObject Main_pathChanger;
	
	 	
	public static bool DisplayAdditionalText;
	 
	public static int TracksCalledtimes;
	private GameObject tempobj;
	 
	void Start () 
	{
		DisplayAdditionalText=false;
		crashNow = false;
		mainRef_dallelix = GameObject.Find("p0");
		newCurve = GameObject.Find("Turn0");
		CurrentCurveTrigger=GameObject.Find("PathTrigger0");
		R = 0; RC = 0; LastCurveNum = 0; 
	}
 
	void Update () 
	{
	}
 
	void OnTriggerEnter(Collider obj)
	{
    	print(obj.gameObject.name+" :: trigger"); 
		if(obj.gameObject.tag == "Player")
		{
			maxPath=1;
			minPath=0;
		 	// The int Random.Range excludes maxPath+1, so R is 0 or 1.
		 	R = Random.Range(minPath,maxPath+1);
			
			// Reads the number after the first four characters of the curve's name, so Turn1 gives
			// 1; a suffix that is not a number throws.
			newCurveName=int.Parse(newCurve.name.Substring(4, newCurve.name.Length - 4));
			pathTrig = transform.name.Substring(0, 12);		
			if(pathTrig=="PathTriggerA")
            {
				print(transform.name.Substring(11, transform.name.Length - 11) + " : aa");
                mainRef_dallelix = GameObject.Find("p" + transform.name.Substring(11, transform.name.Length - 11));
            }
            TracksCalledtimes++;
			
			// Never picks the current piece again: with current 1 and R = 1, R becomes 2 and then
			// wraps to 0.
			if(R==newCurveName)
			{	
				R++;
				if(R >= maxPath+1)
				{
					R-=2;	
				} 
			}
			
			newCurve = AllPaths.mee.AllPaths_go[R];
			
			mainRef_dallelix.transform.parent = mainRef_dallelix.transform.parent.parent;
			
			newCurve.transform.position = new Vector3(mainRef_dallelix.transform.position.x, -0.57f, -20.74515f);
			
			mainRef_dallelix.transform.parent = CurrentCurveTrigger.transform.parent; 

			CurrentCurveTrigger = AllPaths.mee.PathTriggers_go[R];
			
			mainRef_dallelix = AllPaths.mee.P_go[R];
    	}
	}
}
