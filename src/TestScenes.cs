/*
 * Exposes four public boolean flags naming scene kinds, with empty methods.
 */
using UnityEngine;

public class TestScenes : MonoBehaviour {

	public bool isMenu;
	public bool isLF;
	public bool isLC;
	public bool isIngame;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnGui()
	{
	}
}
