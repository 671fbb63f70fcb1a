using System.Windows.Forms;
using ObveVex.Utilities.AppDomainUtils;

namespace ObveVex.Revit.Extentions.Utilities
{
    /// <summary>Message boxes captioned with the running component's name.</summary>
    public static class MessageBoxUtilities
    {
        /// <summary>Shows the message with OK (or OK and Cancel), above all windows when topMost.</summary>
        public static DialogResult ShowMessage1(string message, MessageBoxIcon icon, bool topMost, bool okCancel)
        {
            using (var owner = topMost ? new Form { TopMost = true } : null)
            {
                return MessageBox.Show(owner, message, ConfigAppDomain.GetComponentDisplayName(),
                    okCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, icon);
            }
        }
    }
}
