using UnityEngine;

public class DragRaceSettings : MonoBehaviour 
{
	private GUITexture		settings_bg;
	
	// Use this for initialization
	void Start ()
	{
		// Looks up the "settings_bg" texture and fits it to the screen.
		settings_bg = GUIItils.FindAndFit("settings_bg");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
