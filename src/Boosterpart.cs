using UnityEngine;

public class Boosterpart : MonoBehaviour {
	
	
	
	Vector3 temForward ;
	
	
	
	
	// Use this for initialization
	void Start () {
	
		 GetComponent<AudioSource> ().enabled = true;
		  // The clip plays once as soon as the booster object appears.
		  GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip);
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
