using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The hero's car, on the HeroCar prefabs. While the race runs it drives along +x, its speed
/// easing toward the current gear's top speed. In the highway chase it catches the thief, crashes
/// into traffic, counts close overtakes and answers the steering and brake controls.
/// </summary>
public class carControlls : MonoBehaviour {
	public static carControlls mee;
	public AudioSource AudioSource1;
	/// <summary>
	/// Needle targets: 0 after a shift, 1 while revving up.
	/// </summary>
	public float[] cyvizaCarRpms;
	/// <summary>
	/// How fast the needle climbs in each gear; one entry per gear.
	/// </summary>
	public float[] cyvizaCarGears;
	/// <summary>
	/// The speed in the last gear; each gear tops out at an even share of it.
	/// </summary>
	public float TopSpeed = 100;
	public float carFactor;
	public GameObject CarCam_obj;
	public GameObject caranimater;
	public float LevelDistance;
	public int CloseOverTakes;
	public float levelScore;
	public static int gearNum;
	public static float MaxSpeedGained;
	public static bool Ispause;
	public static bool cameraincar;
	public static bool TheifDied;
	/// <summary>
	/// True until the race starts, so traffic comes from ahead.
	/// </summary>
	public static bool firstRun = true;
	public static float EnemyCarSpeed = 20;
	/// <summary>
	/// How fast the highway controls move the car across the road.
	/// </summary>
	const float SideSpeed = 5;
	float startx;
	enemycars traffic;
	List<GameObject> carsAhead = new List<GameObject>();

	void Start () {
		mee = this;
		gearNum = 0;
		MaxSpeedGained = 0;
		Ispause = false;
		cameraincar = false;
		TheifDied = false;
		firstRun = true;
		startx = transform.position.x;
		traffic = (enemycars)FindObjectOfType(typeof(enemycars));
	}

	void Update () {
		float speed = rigidbody.velocity.x;
		if (camfollow.GameStartNow && lvlcomplete.winneris == "none" && !SpeedometerDallelix.engineStalled && !SpeedometerDallelix.stoppedforhelp && name != "playerCrashed")
		{
			firstRun = false;
			multitouch.RefCarSpeed = TopSpeed * (gearNum + 1) / cyvizaCarGears.Length;
			// The brake eases the car toward a stop; left (+z) and right (-z) move it across the road.
			speed = Mathf.Lerp(speed, multitouchdemo.deAccelG ? 0 : multitouch.RefCarSpeed, Time.deltaTime * 0.5f);
			float side = 0;
			if (multitouchdemo.Left || multipletouch.left)
			{
				side += SideSpeed;
			}
			if (multitouchdemo.Right || multipletouch.right)
			{
				side -= SideSpeed;
			}
			rigidbody.velocity = new Vector3(speed, rigidbody.velocity.y, side);
		}
		carFactor = speed / TopSpeed;
		if (speed > MaxSpeedGained)
		{
			MaxSpeedGained = speed;
		}
		LevelDistance = (transform.position.x - startx) / 1000;
		countovertakes();
	}

	/// <summary>
	/// A traffic car that was ahead and falls behind within one lane (3.5 apart, as enemycars lays
	/// them) counts once, until the car crashes.
	/// </summary>
	void countovertakes()
	{
		if (traffic == null || name == "playerCrashed")
		{
			return;
		}
		foreach (GameObject car in traffic.enemyCarsArray)
		{
			if (!car.activeSelf)
			{
				carsAhead.Remove(car);
			}
			else if (car.transform.position.x > transform.position.x)
			{
				if (!carsAhead.Contains(car))
				{
					carsAhead.Add(car);
				}
			}
			else if (carsAhead.Remove(car) && Mathf.Abs(car.transform.position.z - transform.position.z) <= 3.5f)
			{
				CloseOverTakes++;
			}
		}
	}

	/// <summary>
	/// Running into the thief catches it once; running into traffic stops the car, crashed, which
	/// camfollow sees by its name.
	/// </summary>
	void OnCollisionEnter(Collision obj)
	{
		if (obj.gameObject.tag == "Theif")
		{
			if (!TheifDied)
			{
				HighwayMenu.KilledTheifs++;
			}
			TheifDied = true;
		}
		else if (obj.gameObject.GetComponent<enemycarMovement>() != null)
		{
			name = "playerCrashed";
			rigidbody.velocity = Vector3.zero;
		}
	}
}
