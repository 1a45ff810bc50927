/*
 * Eases a needle about its local y axis toward a smoothed reading. During the race the target is
 * carFactor × 100, or 0 while falldownNeedle is set; before the race it is racespeedforNeedle ×
 * 1.2.
 */
using UnityEngine;

public class JDisplaySpeed : MonoBehaviour {

	private float reading=0;
	
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(camfollow.GameStartNow)
		{
			// Each frame keeps 80% of the old reading, so a target of 50 from 0 gives 10, then 18.
			reading = 0.8f*reading + 0.2f*((!multitouch.falldownNeedle)? 100*carControlls.mee.carFactor:0);
			transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,reading,0),Time.deltaTime*1.2f);
		
		}
		else if(camfollow.IntilizetheRace)
		{
			reading = 0.8f*reading + 0.2f*((multitouch.racingengine)? (multitouch.racespeedforNeedle*1.2f):0);
			transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,reading,0),Time.deltaTime*5.0f);		
		}
	
	}
}
