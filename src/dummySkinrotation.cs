/*
 * Scrolls the texture offset of the material in slot indexValue to animate the surface, and hides
 * the mesh when AnimationSpeed is below 1.
 */
using UnityEngine;

public class dummySkinrotation : MonoBehaviour 
{
public bool ToLeft,backward,front;
public float offset;
public int indexValue;

 public bool StartAnimation = true;
  public float AnimationSpeed = 1;


void Update()
{


 if (AnimationSpeed<1) {
			GetComponent<MeshRenderer>().enabled = false;
		} else {
			GetComponent<MeshRenderer>().enabled = true;
		}
  
  
      
        // The offset comes from Time.time, so with AnimationSpeed 2 at 3 s it is 6. When front is
        // set it scrolls y, negated by backward; otherwise it scrolls x, negated by ToLeft.
        offset = Time.time * AnimationSpeed;
		
			if(front)
			{
				if(backward)
				{
					offset *= -1;
				}
				
                 GetComponent<Renderer>().materials[indexValue].mainTextureOffset = new Vector2(GetComponent<Renderer>().materials[indexValue].mainTextureOffset.x, offset);
					
				if(offset>= 10 || offset <= -10)
				{
					offset = 0;
				}
			
			}
			else
			{
				if(ToLeft)
				{
					offset *= -1;
				}
				
				
                GetComponent<Renderer>().materials[indexValue].mainTextureOffset = new Vector2(offset, GetComponent<Renderer>().materials[indexValue].mainTextureOffset.y);
					
				if(offset>= 10 || offset <= -10)
				{
					offset = 0;
				}
			
			
			}
					

}


}
