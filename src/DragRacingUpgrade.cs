using UnityEngine;

/// <summary>
/// The car-choice scene "DragRacingUpgrade". The next button steps through the cars, showing one
/// at a time; play keeps the shown car's number in timesclicked and starts the race.
/// </summary>
public class DragRacingUpgrade : MonoBehaviour {
	public static DragRacingUpgrade mee;
	public int timesclicked;
	public static bool carselected;
	public static bool FreeView;
	public GameObject[] cars;
	GUITexture next_gui;
	GUITexture play_gui;

	void Start () {
		mee = this;
		next_gui = GUIItils.FindAndFit("next_gui");
		play_gui = GUIItils.FindAndFit("play_gui");
		showcar();
	}

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			// After the last car the next button wraps round to the first.
			if (next_gui.GetScreenRect().Contains(Input.mousePosition))
			{
				timesclicked = (timesclicked + 1) % cars.Length;
				showcar();
			}
			if (play_gui.GetScreenRect().Contains(Input.mousePosition))
			{
				carselected = true;
				Loading.levelName = "MainGame";
				Application.LoadLevel("loading");
			}
		}
	}

	void showcar()
	{
		for (int i = 0; i < cars.Length; i++)
		{
			cars[i].SetActive(i == timesclicked);
		}
	}
}
