/*
 * Moves this object 1 unit along -x every frame, so its speed depends on the frame rate. While its
 * x is between 107 and 108, it moves the first AllPaths path to x 1338.03 at this object's y and
 * z.
 */
using UnityEngine;

public class moveobject1 : MonoBehaviour {
	public float delaytime;
	public float speed;
	public int direction;
	// Use this for initialization
	void Start () 
	{
		Invoke("moveit",delaytime);
	}
	
	void moveit()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
			transform.position=new Vector3(transform.position.x-1,transform.position.y,transform.position.z);
		// Because the step is 1 unit, x lands in the 107 to 108 window on only one frame per pass.
		if (transform.position.x<=108)
		{
			if (transform.position.x>=107)
			{
				print ("off it");
				AllPaths.mee.AllPaths_go[0].transform.position=new Vector3(1338.03f,transform.position.y,transform.position.z);
			}

			
		}
	}
}
