/*
 * Scrolls one material's texture offset at a rate set by the hero car's x velocity. The scroll is
 * vertical when front is set, with backward flipping it, and horizontal otherwise, with ToLeft
 * flipping it.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour {
	 public bool StartAnimation = true;

    public float AnimationSpeed = 1;
    public bool ToLeft;
    public bool backward;	
	public bool front;
    public float offset;
    public int indexValue;
	
	void FixedUpdate ()
	{
		// A velocity of 50 gives speed 1, and the offset then equals Time.time.
		AnimationSpeed = camfollow.mee.HeroCar.rigidbody.velocity.x/50.0f;
		if(AnimationSpeed<1)
		{	
			GetComponent<MeshRenderer>().enabled = true;
		}
		else
		{				
			GetComponent<MeshRenderer>().enabled = true;
		}
		offset = Time.time * AnimationSpeed;
	
		if (front)
		{			
			if (backward)
			{
				 offset *= -1;
			}
			renderer.materials[indexValue].mainTextureOffset = new Vector2(renderer.materials[indexValue].mainTextureOffset.x, offset);
		    if (offset >= 10 || offset <= -10)
		    {
			          offset = 0;
		    }
		}
		else
		{
			if (ToLeft)
			{
				offset *= -1;
			}
			renderer.materials[indexValue].mainTextureOffset = new Vector2(offset,renderer.materials[indexValue].mainTextureOffset.y);
		
		   if (offset >= 10 || offset <= -10)
		    {
			          offset = 0;
		   }
		}
	}
}
