using UnityEngine;

public class BgTextures : MonoBehaviour {
public static int bgNum = 0;

public Texture2D[] Backgrounds;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
   // The texture is set again every frame, so changing bgNum switches the background at once;
   // bgNum must index Backgrounds.
   guiTexture.texture =  Backgrounds[bgNum];
	
	}
}
