using UnityEngine;

public class ObjectRotator : MonoBehaviour {


	
	float _sensitivity;
	Vector3 _mouseReference;
	Vector3 _mouseOffset;
	Vector3 _rotation;
	bool _isRotating;
	public bool X_axis; // Axis of rotation
	public bool Y_axis;// Axis of rotation
	public bool Z_axis;// Axis of rotation
	/// <summary>
	/// Becomes true only on a nonzero Z-axis turn; cleared at each new press.
	/// </summary>
	public static bool RotatingCar;
	/// <summary>
	/// Static, so setting it false stops dragging on every rotator at once.
	/// </summary>
	public	static bool makerotate = true;

	void Start()
	{
		Debug.Log("started");
		_sensitivity = 0.4f;
		_rotation = Vector3.zero;

	}
	void Update () {
	    if(_isRotating && makerotate)//Mouse button held down
	    {

	       //grab info from the new mouse position and figure out how much it has moved since the last position
	       _mouseOffset = (Input.mousePosition) - _mouseReference;
			if (!DragRacingUpgrade.FreeView) {	}

		if(X_axis){//Calculate rotation for X axis
			  // Horizontal and vertical drag add together; offset (10,5) gives -(15)*0.4 = -6
			  // degrees this frame.
			  _rotation.x = -(_mouseOffset.x + _mouseOffset.y) * _sensitivity;

			  print("rotationgx" + (_mouseOffset.x)+ "," + (_mouseOffset.y )+ "," +(_mouseOffset.z));
			}
		
		if(Y_axis){//Calculate rotation for Y axis
			  _rotation.y = -(_mouseOffset.x + _mouseOffset.y) * _sensitivity;

			  print("rotationgy" + (_mouseOffset.x)+ "," + (_mouseOffset.y )+ "," +(_mouseOffset.z));
			}
		 
		  if(Z_axis){//Calculate rotation for Z axis
			  _rotation.z = -(_mouseOffset.x + _mouseOffset.y) * _sensitivity;

			if (_rotation.z != 0) {
				RotatingCar=true;					
				print("rotationgz" + (_rotation.z));
			}
			}
		 
		//Rotate the object around
		 transform.Rotate(_rotation);//Rotates the object
		
 
		//store the new mouse position
		_mouseReference = Input.mousePosition;
	    }
	}
	
 
	void OnMouseDown(){
		print(" make rotate  " + makerotate);
		RotatingCar=false;
		_isRotating = true;
		// Seeding the reference here makes the first frame's offset measure from the press point.
		_mouseReference = Input.mousePosition;
	}

	void OnMouseUp(){
	   
		_isRotating = false;


	}
}
