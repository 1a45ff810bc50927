/*
 * After camfollow.GameStartNow turns true and delaytime seconds pass, it moves the object every
 * frame by a fixed offset rate.
 */
using UnityEngine;

public class ObjectPosition : MonoBehaviour {
	
	public float xpos,ypos,zpos,delaytime;
	public static bool runonceit = true;
	bool moveit;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	public void delaytimes () 
	{
		moveit = true;
	}
	// Update is called once per frame
	void Update ()
	{
		
			if(camfollow.GameStartNow && !moveit)
			{
				// This keeps scheduling calls each frame until the first delayed call sets moveit.
				Invoke("delaytimes",delaytime);
			}
		
		if(moveit)
		{
			
			// The target is rebuilt from the current position each frame, so the speed stays
			// constant: 0.5 of the offset per second, for example 2 units per second when xpos is
			// 4.
			transform.localPosition = Vector3.Lerp(transform.localPosition,new Vector3(transform.localPosition.x + xpos,transform.localPosition.y + ypos,transform.localPosition.z + zpos), Time.deltaTime * 0.5f);
			
		}
	}
}
