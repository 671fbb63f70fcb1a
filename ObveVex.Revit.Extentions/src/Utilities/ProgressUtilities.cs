using System;
using System.Drawing;
using System.Windows.Forms;
using Ac.Mui;

namespace ObveVex.Revit.Extentions.Utilities
{
    /// <summary>
    /// A modeless progress window for long work on the UI thread: a status, a comment, a counter
    /// bar and a Cancel button. Calls while no window is shown change nothing. With refresh, the
    /// window repaints and handles a Cancel click at once.
    /// </summary>
    public static class ProgressUtilities
    {
        private static Form _form;
        private static Label _status;
        private static Label _comment;
        private static ProgressBar _bar;
        private static bool _terminatedByUser;

        /// <summary>Shows a new window titled so; a Cancel button when canCancel.</summary>
        public static void ShowProgress(string title, bool canCancel, bool topMost)
        {
            Hide();
            _terminatedByUser = false;
            _status = new Label { Dock = DockStyle.Top, Height = 24 };
            _comment = new Label { Dock = DockStyle.Top, Height = 24 };
            _bar = new ProgressBar { Dock = DockStyle.Top, Height = 20 };
            var cancel = new Button { Text = Localization.GetString("buttonCancel"), Dock = DockStyle.Bottom, Visible = canCancel };
            cancel.Click += (s, e) => _terminatedByUser = true;
            _form = new Form
            {
                Text = title,
                TopMost = topMost,
                ClientSize = new Size(400, 100),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                StartPosition = FormStartPosition.CenterScreen
            };
            _form.Controls.AddRange(new Control[] { cancel, _bar, _comment, _status });
            _form.Show();
            Refresh(true);
        }

        /// <summary>Whether the window is shown.</summary>
        public static bool IsShown()
        {
            return _form != null && _form.Visible;
        }

        /// <summary>Sets the first line (what is being done).</summary>
        public static void SetStatus(string status)
        {
            if (IsShown())
            {
                _status.Text = status;
                Refresh(true);
            }
        }

        /// <summary>Sets the second line (the step).</summary>
        public static void SetComment(string comment, bool refresh = true)
        {
            if (IsShown())
            {
                _comment.Text = comment;
                Refresh(refresh);
            }
        }

        /// <summary>Starts counting from 0 to the total.</summary>
        public static void InitCounter(int total, bool refresh = true)
        {
            if (IsShown())
            {
                _bar.Style = ProgressBarStyle.Continuous;
                _bar.Maximum = Math.Max(total, 1);
                _bar.Value = 0;
                Refresh(refresh);
            }
        }

        /// <summary>Counts one more done.</summary>
        public static void IncrementProgressCounter(bool refresh = true)
        {
            if (IsShown())
            {
                _bar.Value = Math.Min(_bar.Value + 1, _bar.Maximum);
                Refresh(refresh);
            }
        }

        /// <summary>Shows work of unknown length (a marquee bar).</summary>
        public static void ProgressMargue()
        {
            if (IsShown())
            {
                _bar.Style = ProgressBarStyle.Marquee;
                Refresh(true);
            }
        }

        /// <summary>Whether the user pressed Cancel since the window was shown; false once it is closed.</summary>
        public static bool WasTerminatedByUser()
        {
            Refresh(IsShown());
            return _terminatedByUser;
        }

        /// <summary>Closes the window.</summary>
        public static void Hide()
        {
            _form?.Dispose();
            _form = null;
            _terminatedByUser = false;
        }

        private static void Refresh(bool refresh)
        {
            if (refresh)
            {
                Application.DoEvents();
            }
        }
    }
}
