/*
 * Reads the on-screen buttons and arrow keys into static steering and throttle flags. Update
 * clears Right, Left, accelG and deAccelG every frame, then sets them from touches inside four
 * GUITexture buttons and from the arrow keys. So a flag is true only on frames that have that
 * input. Start sizes every button to a square one twelfth of the screen width.
 */
using UnityEngine;

public class multitouchdemo : MonoBehaviour{
public GUITexture buttonTurnRight;
    public GUITexture buttonTurnLeft;
    public GUITexture buttonDriveBackwards;
    public GUITexture buttonDrive;
    public static bool Right;
    public static bool Left;
    public bool DriveBackwards = false;
    public bool Drive = false;
    private int BTouchCount = 0; 
    private bool Released = false;
    GameObject playerAnim;
    void MovementControl(Vector2 position)
        {            
            
            // Touch positions are in screen pixels, which is the same space as GetScreenRect.
            if (buttonTurnRight.GetScreenRect().Contains(position))
            {
                Right = true;
                BTouchCount++;
            }
            else
            {
                BTouchCount = 0;
                Released = true;
            }
                

            if (buttonTurnLeft.GetScreenRect().Contains(position))
                Left = true;
            if (buttonDrive.GetScreenRect().Contains(position))
			{
                accelG = true;
			}
            if (buttonDriveBackwards.GetScreenRect().Contains(position))
                deAccelG = true;
        }
    /// <summary>
    /// These flags are static so other scripts can read them, and they only hold for the current
    /// frame.
    /// </summary>
    public static bool accelG=false;
	public static bool deAccelG=false;
        void Start()
        {
			playerAnim=GameObject.Find("charwithanim");
            // The width is divided as an int before the Rect is built, so a screen 1920 pixels
            // wide gives 160-pixel buttons.
            buttonDrive.pixelInset = new Rect(0, 0, (Screen.width / 12),(Screen.width / 12));
            buttonDriveBackwards.pixelInset = new Rect(0, 0, (Screen.width / 12), (Screen.width / 12));
            buttonTurnRight.pixelInset = new Rect(0, 0, (Screen.width / 12), (Screen.width / 12));
            buttonTurnLeft.pixelInset = new Rect(0, 0, (Screen.width / 12), (Screen.width / 12));
        }
        // Update is called once per frame
        void Update()
        {
            // Clearing the flags first means a released button reads false on the very next frame.
            Right = false;
            Left = false;

            accelG = false;
            deAccelG = false;

            Input.multiTouchEnabled = true;
            for (int i = 0; i < Input.touchCount; i++)
            {
                MovementControl(Input.touches[i].position);
            }
 
			if (Input.GetMouseButton(0))
			{
			}
			
			// The arrow keys are OR'd with the touch results, so either input can set a flag.
			if (Input.GetKey(KeyCode.UpArrow))
			{
                accelG = true;
			}
			
			if (Input.GetKey(KeyCode.DownArrow))
			{
                deAccelG = true;
			}
			
			if (Input.GetKey(KeyCode.LeftArrow))
			{
                Left = true;
			}
			if (Input.GetKey(KeyCode.RightArrow))
			{
                Right = true;
			}
        }
    
}
