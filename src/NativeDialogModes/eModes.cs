/*
 * Holds two dialog modes, explicitly numbered one and two, so none is zero.
 */
namespace NativeDialogModes {
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE				= 1,
		FAST_APP_SWITCH_SHARE_DIALOG	= 2
	}
}
