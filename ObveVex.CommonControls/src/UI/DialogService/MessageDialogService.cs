using System.Windows;

namespace ObveVex.CommonControls.UI.DialogService
{
    /// <summary>Shows the dialogs as WPF message boxes.</summary>
    public class MessageDialogService : IMessageDialogService
    {
        /// <inheritdoc />
        public void ShowOkDialog(string title, string text)
        {
            MessageBox.Show(text, title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <inheritdoc />
        public MessageDialogResult ShowOkCancelDialog(string title, string text, MessageDialogResult defaultResult)
        {
            var result = MessageBox.Show(
                text,
                title,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Information,
                defaultResult == MessageDialogResult.Ok ? MessageBoxResult.OK : MessageBoxResult.Cancel);
            return result == MessageBoxResult.OK ? MessageDialogResult.Ok : MessageDialogResult.Cancel;
        }
    }
}
