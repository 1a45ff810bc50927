using UnityEngine;

/// <summary>
/// Holds gearbox data for each opponent car. lvlcomplete disables this component when the car's die
/// trigger hits ground.
/// </summary>
public class opponentGearBox : MonoBehaviour {
public	float[] carGearboxes;
public	float[] SpeedOnGears;
public	float BoosterAmount;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
