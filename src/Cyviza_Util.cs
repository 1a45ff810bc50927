using UnityEngine;

public class Cyviza_Util : MonoBehaviour {
	
	void Start () {
		print(name);
		// The GUI texture found here is kept in aa and is not read again in this class.
		aa = GUIItils.FindAndFit("achiv_gui");
	}
	private GUITexture aa;	
	// Update is called once per frame
	void Update ()
	{ 
	}

}
