/*
 * Sets the static acc, left and right flags when touches begin on colliders named Accelarate, Left
 * or Right. Each flag stays true until a frame with no touches clears all three.
 */
using UnityEngine;

public class multipletouch : MonoBehaviour {

	public static bool acc=false;
	public static bool left=false;
	public static bool right=false;
	// Update is called once per frame
	void Update()
	{
		if (Input.touches.Length<=0)
		{
			acc=false;
			left=false;
			right=false;
		}
		
		for (int i=0;i<Input.touchCount;i++)
        {
			RaycastHit hit;
			Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
            if (Physics.Raycast(ray, out hit))
			{
					// Accelerate also needs the touch to fall inside this object's GUITexture,
					// while Left and Right need only the raycast hit.
					if (this.guiTexture.HitTest(Input.GetTouch(i).position)&& hit.collider.name=="Accelarate")
					{
						if (Input.GetTouch(i).phase==TouchPhase.Began)
						{
							acc=true;						
						}
					}
			}
			
			
			// When the raycast misses, hit.collider is null, so these checks do nothing.
			if (hit.collider!=null && hit.collider.name=="Left")
			{
				if (Input.GetTouch(i).phase==TouchPhase.Began)
				{
					left=true;
						
				}
			}
			
			if (hit.collider!=null && hit.collider.name=="Right")
			{
				if (Input.GetTouch(i).phase==TouchPhase.Began)
				{
					right=true;
					
				}
			}
		}
	}
}
