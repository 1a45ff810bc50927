using UnityEngine;

/// <summary>
/// Draws an empty 80x50 button at the top-left corner; clicking it does nothing.
/// </summary>
public class guibutoon : MonoBehaviour {
	public GUIStyle guiStyle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		if(GUI.Button(new Rect(10, 10, 80,50),string.Empty,guiStyle))
		{
			
		}
	}
}
