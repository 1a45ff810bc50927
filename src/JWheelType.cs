/// <summary>
/// Front is set to one, so Back and All follow as two and three.
/// </summary>
public enum JWheelType
{
	Front = 1,
	Back,
	All
}
