using UnityEngine;

public class arrowrotate : MonoBehaviour {
	
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
		transform.Rotate(0f,5,0f);
	}
}
