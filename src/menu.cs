/*
 * On a left click or tap, this casts a ray from the main camera and loads the carSelection scene
 * if the object hit is named "play".
 */
using UnityEngine;

public class menu : MonoBehaviour {
	RaycastHit hit;
	Ray ray;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit)&&hit.transform.name =="play")
			{
				Application.LoadLevel("carSelection");
			}
			
			
			
		}
	}
	
	
}
