/*
 * Manages a single Android +1 button that points at the game's store page. Create builds the URL
 * from AdIDs.GamePackageName, places the button and starts it hidden. Show and Hide track
 * visibility in a static flag, and resuming the app refreshes the button only if it was last
 * shown.
 */
using UnityEngine;

public class GPlus : MonoBehaviour {
	private	AN_PlusButton PlusButton= null;	
	private static GPlus _instance;
	
	private string PlusUrl ="https://market.android.com/details?id=";
	
	/// <summary>
	/// This flag is static, so it is shared by every GPlus instance, and it records whether Show or
	/// Hide was called last.
	/// </summary>
	private static bool isHidden=true;
	
	public static GPlus Instance {
		get{
			if (_instance == null){
				// The instance is found lazily in the scene and cached, and this returns null if
				// no GPlus exists.
				_instance=(GPlus)FindObjectOfType(typeof(GPlus));
			}
			return _instance;
		}
	}

	public void Create(){
		PlusUrl += AdIDs.GamePackageName;
		Debug.LogWarning("Gplus URL :: " + PlusUrl);
		PlusButton=new AN_PlusButton(PlusUrl, AN_PlusBtnSize.SIZE_STANDARD, AN_PlusBtnAnnotation.ANNOTATION_BUBBLE);
		PlusButton.SetGravity(TextAnchor.MiddleRight);
		SetPosition(0,0);
		Hide ();
	}
	
	public void Hide(){
		isHidden=true;
		if(PlusButton!=null){
			PlusButton.Hide();
		}
	}
	
	public void Show(){
		isHidden=false;
		if(PlusButton!=null){
			PlusButton.Show();
		}
	}

	void OnApplicationPause(bool IsPaused){
		// The button is refreshed only when the app resumes, not when it pauses.
		if(!IsPaused){
			if(PlusButton!=null && !isHidden){
				PlusButton.Refresh();
				Debug.Log( "+1 buttons refreshed");
			}
		}
	}
	
	public void SetPosition(int x,int y){
		if(PlusButton!=null){
			PlusButton.SetPosition(x,y);
		}
	}
}
