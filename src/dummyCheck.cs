/*
 * After a 5.6 s Invoke delay, eases Track's z toward -21 each frame at a rate of twice deltaTime.
 */
using UnityEngine;

public class dummyCheck : MonoBehaviour {
	public Transform Track;
	bool moveit;
	void Start () {
		Invoke("moveside",5.6f);
	}
	void moveside(){
		moveit=true;
	}
	// Update is called once per frame
	void Update () {
		if(moveit){
		Track.transform.position =Vector3.Lerp(Track.transform.position,new Vector3(Track.position.x,Track.position.y,-21f),Time.deltaTime*2);
		}
	}
}
