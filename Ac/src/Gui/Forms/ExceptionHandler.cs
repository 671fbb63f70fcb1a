using System;
using System.Text;
using System.Windows.Forms;
using Ac.Mui;

namespace Ac.Gui.Forms
{
    /// <summary>Shows an exception to the user.</summary>
    public static class ExceptionHandler
    {
        /// <summary>
        /// Shows the messages of the exception and of its inner exceptions (a type initializer's
        /// own message says nothing) in an error message box.
        /// </summary>
        public static void Show(Exception exception)
        {
            var text = new StringBuilder();
            for (var e = exception; e != null; e = e.InnerException)
            {
                text.AppendLine(e.Message);
            }

            MessageBox.Show(text.ToString(), Localization.GetString("captionError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
