using UnityEngine;

/// <summary>
/// Has no behaviour; adding it to an object changes nothing.
/// </summary>
public class TempJs : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
