namespace ObveVex.CommonControls.UI.DialogService
{
    /// <summary>The button a message dialog was closed with.</summary>
    public enum MessageDialogResult
    {
        /// <summary>OK.</summary>
        Ok,

        /// <summary>Cancel, or the dialog closed without OK.</summary>
        Cancel
    }
}
