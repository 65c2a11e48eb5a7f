namespace NativeDialogModes
{
    /// <summary>
    /// mode to use when displaying share dialog, choose between webview or fast app switch -mode
    /// </summary>
    public enum eModes
    {
        /// <summary>
        /// The numbers are passed through as they stand, so keep 0 and 1 fixed.
        /// </summary>
        WEBVIEW_DIALOG_MODE = 0,
        FAST_APP_SWITCH_SHARE_DIALOG = 1
    }
}
