using UnityEngine;

public class descarrowcolor : MonoBehaviour {
	private Texture2D before;
	private Texture2D after;
	
	private Shader shader1;
	// Use this for initialization
	void Start () {
		// Loads both textures but applies only "arrowtex"; the shader must be included in the
		// build or Shader.Find returns null.
		before =Resources.Load("arrowtex") as Texture2D;
		after =Resources.Load("pbox1") as Texture2D;
		
		shader1= Shader.Find("Self-Illumin/Diffuse");
		GetComponent<Renderer>().material.shader = shader1;
		GetComponent<Renderer>().material.mainTexture =before;
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
