using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// This chase camera blends its offset toward one preset view, eases toward the player and draws
/// the countdown clock.
/// </summary>
public class camer : MonoBehaviour
{
    public static bool camview = true;
    public  static bool isnotReset=true;
    
    public Transform player;             // Reference to the player's transform.
    public Vector3 relCameraPos;         // The relative position of the camera from the player.
    private float relCameraPosMag;       // The distance of the camera from the player.
    private Vector3 newPos;              // The position the camera is trying to reach.
    public Vector3 camview0;
    public Vector3 camview2;
    public Vector3 camview1;
    public Vector3 camview3;
    public Vector3 camview4;
    private float smooth = 3f;
    private void Awake()
    {
        // helpPop is never assigned in this class, so this block is skipped unless a value is set
        // some other way.
        if (helpPop)
        {
            Time.timeScale = 1;
            helpPop.gameObject.SetActive(false);
        }
        // These values overwrite any offsets set in the inspector.
        camview0 = new Vector3(0.26f, 1.0f, -9f);
        camview1 = new Vector3(80f, 6f, -60f);
        camview2 = new Vector3(30f, 6f, -20f);
        camview3 = new Vector3(43.0f, 3f, -80f);
        camview4 = new Vector3(16f, 0f, -10f);
        // With noSavePoints set, both save point objects stay null.
        if (!noSavePoints)
        {
            savePointObj1 = GameObject.Find("SavePoint1");
            savePointObj2 = GameObject.Find("SavePoint2");
        }
        LevelName = Application.loadedLevelName;
        print("savePoint1" + savePoint1);
        print("savePoint2" + savePoint2);
    }

    private bool circlepoint = false;
    private bool point = false;
    private string bikeToLoad;
    private GameObject playerPoint;
    private GUITexture helpPop;
    private GUITexture helpClose;
    public bool isLevelStart = false;
    private int helpCount = 0;
    private GUITexture front;
    private GUITexture back;
    private GUITexture left;
    private GUITexture right;
    public static bool savePoint1;
    public static bool savePoint2;
    private GameObject savePointObj1;
    private GameObject savePointObj2;
    public bool noSavePoints;


    public static bool camchange = false;
    public static bool camchange1;
    public static bool camchange2;
    public static bool camchange3;
    public static bool camchange4;
    public static float startTime;
    public static float restSeconds;
    public static int roundedRestSeconds;
    private int displaySeconds;
    private int displayMinutes;
    private int countDownSeconds;
    private string text;
    public static string LevelName;
    public Font myFont;
    IEnumerator wait(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        circlepoint = camchange;
    }

    void Start()
    {
        findPlayer();
    }
    private void findPlayer() {
        // Setting up the reference.
        player = GameObject.FindGameObjectWithTag("Player").transform;

    }
    void FixedUpdate()
    {
        // camview takes priority over the other views, and the camchange flags are checked in
        // order 1 to 4. With none of them set, the offset stays where it is.
        if (camview)
        {
            relCameraPos = Vector3.Lerp(relCameraPos, camview0, Time.deltaTime * 0.2f);
        }
        else if (camchange1)
        {
            relCameraPos = Vector3.Lerp(relCameraPos, camview1, Time.deltaTime * 1f);
            // Any alternate view leaves smoothing at 1.5 for the rest of the run, even after
            // camview is set again.
            smooth = 1.5f;
        }
        else if (camchange2)
        {
            relCameraPos = Vector3.Lerp(relCameraPos, camview2, Time.deltaTime * 1f);
            smooth = 1.5f;
        }
        else if (camchange3)
        {
            relCameraPos = Vector3.Lerp(relCameraPos, camview3, Time.deltaTime * 1f);
            smooth = 1.5f;
        }
        else if (camchange4)
        {
            relCameraPos = Vector3.Lerp(relCameraPos, camview4, Time.deltaTime * 1f);
            smooth = 1.5f;
        }
        int maxChecks = 5;

        // Position the camera behind the player
        Vector3 relPosTempVar = player.position + relCameraPos;

        // We want to be looking at the middle of the car
        // so take into account the ray length
        Vector3 relPosTempVar2 = player.position + Vector3.up * relCameraPosMag;

        Vector3[] checkPoints = new Vector3[maxChecks];

        // The clipping points to detect.
        checkPoints[0] = relPosTempVar;
        // Points run from the full offset down to a spot straight above the player.
        // relCameraPosMag is never assigned, so that last point is the player's own position.
        checkPoints[1] = Vector3.Lerp(relPosTempVar, relPosTempVar2, 0.25f);
        checkPoints[2] = Vector3.Lerp(relPosTempVar, relPosTempVar2, 0.5f);
        checkPoints[3] = Vector3.Lerp(relPosTempVar, relPosTempVar2, 0.75f);
        checkPoints[4] = relPosTempVar2;

        // Run through the check points in order.
        for (int i = 0; i < checkPoints.Length; i++)
        {
            // If a viable point is found...
            if (ViewingPosCheck(checkPoints[i]))
                // ... stop checking.
                break;
        }

        // Lerp the camera's position between it's current position and it's new position.
        transform.position = Vector3.Lerp(transform.position, newPos, smooth * Time.deltaTime);
        // Make sure the camera is looking the way the player is.
        SmoothLookAt();
    }
    void Update()
    {
        if (isLevelStart && Input.GetMouseButton(0))
        {
            MovementControl(Input.mousePosition);
        }
    }
    void MovementControl(Vector2 position)
    {

        // helpClose, like helpPop, is not assigned in this class; with none there is nothing to close.
        if (helpClose && helpClose.GetScreenRect().Contains(position))
        {
            helpPop.gameObject.SetActive(false);
            Time.timeScale = 1;
        }
    }
    /// <summary>
    /// This always accepts the point, so the loop always settles on the first one, the full offset.
    /// </summary>
    bool ViewingPosCheck(Vector3 checkPos)//used to decide castview points
    {
        newPos = checkPos;
        return true;
    }
    void SmoothLookAt()
    {
        Vector3 relPlayerPosition = player.position - transform.position;

        Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);

        // Turning uses the same rate as moving, so a slower move also means a slower turn.
        transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth * Time.deltaTime);
    }
    private void OnGUI()
    {
        GUIStyle myStyle = new GUIStyle();
        myStyle.font = myFont;
        myStyle.normal.textColor = Color.black;
        myStyle.fontSize = 25;

        // Time left is counted from the last ResetTimer call. countDownSeconds is never assigned
        // here, so it stays zero and restSeconds goes negative as time passes.
        float t = Time.time - startTime;
        restSeconds = (countDownSeconds - t);
        // The value is rounded up so the clock shows 00:01 until a full second has gone.
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        // Abs keeps the clock readable after it passes zero. For example, -75 shows as 01:15.
        displaySeconds = System.Math.Abs(roundedRestSeconds % 60);
        displayMinutes = System.Math.Abs(roundedRestSeconds / 60);

        text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		
        GUI.Label(new Rect(Screen.width / 2 - 40, Screen.height / 20, 100, 50), text, myStyle);
    }
    public static void ResetTimer()
    {
        startTime = Time.time;
    }
}
