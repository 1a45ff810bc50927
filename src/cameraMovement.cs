using UnityEngine;

/// <summary>
/// Sets the inMenu flag when the scene starts.
/// </summary>
public class cameraMovement : MonoBehaviour {
	public static bool inMenu = true;
		
	// Use this for initialization
	void Start () {
		
			inMenu = true;
		
	}
	private float lerpspeed = 0.5f;
	// Update is called once per frame
	void Update () {
		// Lerping from the current value to itself returns the same value, so the position and
		// rotation never change here.
		transform.position = Vector3.Lerp (transform.position, transform.position, Time.deltaTime * lerpspeed);
		transform.rotation = Quaternion.Slerp (transform.rotation, transform.rotation, Time.deltaTime * lerpspeed);
	}
}
