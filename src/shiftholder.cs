using UnityEngine;

/// <summary>
/// The banner that shows a gear shift's grade. shiftss holds its textures: 0 good, 1 perfect,
/// 2 late, 4 the stall.
/// </summary>
public class shiftholder : MonoBehaviour {
	public static shiftholder mee;
	public GameObject shiftholders;
	public Texture2D[] shiftss;

	void Start () {
		mee = this;
	}
}
