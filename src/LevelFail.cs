/*
 * Sets the static LevelFailed flag on Start; then on each left click it casts a ray from the main
 * camera through the pointer and loads NewMenu when the object hit is named "play".
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {
	
	public static bool LevelFailed=false;
	RaycastHit hit = new RaycastHit();
    Ray ray = new Ray();
	
	// Use this for initialization
	void Start ()
	{
		LevelFailed = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           
            
            if (Physics.Raycast(ray, out hit))
            {
				print(hit.transform.name);
				
                if(hit.transform.name == "play")
                {
					Application.LoadLevel("NewMenu");
					
				}
				
				
		}
		}
	}
}
