/*
 * Lists three status bar behaviors, numbered zero to two in declaration order.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior {
		Ignore,
		RespectButtons,
		Respect,
	}
}
