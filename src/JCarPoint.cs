/// <summary>
/// Groups one car record as fields: position, rotation, velocity, accel, steer and gear.
/// </summary>
public struct JCarPoint
{
	public UnityEngine.Vector3 pos;
	public UnityEngine.Quaternion rot;
	public UnityEngine.Vector3 vel;
	public float accel;
	public float steer;
	public int gear;
}
