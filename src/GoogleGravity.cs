/*
 * Holds five public integer constants named after screen positions; the class has no behaviour.
 */
using UnityEngine;

public class GoogleGravity : MonoBehaviour
{
	public const int BOTTOM    = 0x050;
	public const int CENTER    = 0x011;
	public const int RIGHT     = 0x005;
	public const int LEFT      = 0x003;
	public const int TOP       = 0x030;
}
