using UnityEngine;

/// <summary>
/// Once carControlls.TheifDied is set, the thief tumbles and is flung sideways each frame.
/// </summary>
public class KillingThief : MonoBehaviour {
	
	Vector3 temForward;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(carControlls.TheifDied)
		{
			temForward =transform.rotation.eulerAngles;
			// The target is taken from the current rotation every frame, so it keeps moving away
			// and the car spins rather than settling.
			temForward.x+=100;
			temForward.y+=180;
			
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler(temForward), Time.deltaTime *2);
			
			// As a trigger, the body passes through other colliders while it is flung.
			GetComponent<BoxCollider>().isTrigger=true;
			rigidbody.velocity = new Vector3(100,0,0);
		}
	}
}
