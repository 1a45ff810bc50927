/*
 * Groups four click error kinds in this namespace, numbered zero to three.
 */
namespace ChartboostSDK
{
	public enum CBClickError {
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal,
	}
}
