using UnityEngine;

public class Cyviza_Util : MonoBehaviour {
	
	void Start () {
		print(name);
		// The GUI texture found here is kept in achiv_gui and is not read again in this class.
		achiv_gui = GUIItils.FindAndFit("achiv_gui");
	}
	private GUITexture achiv_gui;	
	// Update is called once per frame
	void Update ()
	{ 
	}

}
