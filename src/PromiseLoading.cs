/*
 * Shows a loading screen: one object fades out and then whitens the camera background and blackens
 * the text, a logo fades in, this object keeps spinning, and the text cycles its trailing dots.
 */
using UnityEngine;

public class PromiseLoading : MonoBehaviour {

	public GameObject timuzlogo;
	public GameObject plystore;
	public TextMesh loadingTxt;
	public Camera thisCam;
	
	// Use this for initialization
	void Awake () {
		loadingTxt.text="Loading.";
		iTween.FadeTo(plystore,iTween.Hash("a",0,"time",0.5f,"delay",0,"oncomplete","changeCamColor","oncompletetarget",this.gameObject));
		iTween.FadeFrom(timuzlogo,iTween.Hash("a",0,"time",0.5f,"delay",1));
		InvokeRepeating("loadingprogress",1,0.5f);
	}
	
	void changeCamColor()
	{
		thisCam.backgroundColor= Color.white;
		loadingTxt.color=Color.black;
	}
	
	// Update is called once per frame
	void Update () {	
		transform.Rotate(Vector3.back*3);
	}
	
	void loadingprogress()
	{
		loadingTxt.text+=".";
		// From one second on, a dot is added every half second; "Loading." is 8 characters, so the
		// third added dot makes 11 and resets it.
		if(loadingTxt.text.Length>10)
		loadingTxt.text="Loading.";
	}
	
}
