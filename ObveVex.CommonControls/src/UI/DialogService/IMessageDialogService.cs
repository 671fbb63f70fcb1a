namespace ObveVex.CommonControls.UI.DialogService
{
    /// <summary>
    /// Shows message dialogs for view models, which hold it so that tests can answer in its place.
    /// </summary>
    public interface IMessageDialogService
    {
        /// <summary>Shows the text with an OK button.</summary>
        void ShowOkDialog(string title, string text);

        /// <summary>Shows the text with OK and Cancel, the default button focused, and returns the answer.</summary>
        MessageDialogResult ShowOkCancelDialog(string title, string text, MessageDialogResult defaultResult);
    }
}
