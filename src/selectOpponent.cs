using UnityEngine;

/// <summary>
/// The opponent-choice scene "DragRaceSelectRacer". AllCarsOpponents holds one car per opponent
/// number, shown when that opponent is picked.
/// </summary>
public class selectOpponent : MonoBehaviour {
	public static selectOpponent mee;
	public GameObject[] AllCarsOpponents;
	public static bool IsStageCleared;

	void Start () {
		mee = this;
	}

	/// <summary>
	/// Starts the race through the loading scene.
	/// </summary>
	public void startTrack()
	{
		Loading.levelName = "MainGame";
		Application.LoadLevel("loading");
	}
}
