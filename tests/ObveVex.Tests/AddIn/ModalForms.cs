using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObveVex.Tests.AddIn
{
    /// <summary>Runs code that shows modal forms (message boxes, dialogs), closing each form its thread shows.</summary>
    public static class ModalForms
    {
        /// <summary>Runs the action; returns, for each form it showed, the texts of the form and its controls.</summary>
        public static List<string[]> CloseWhileRunning(Action action)
        {
            var shown = new List<string[]>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired).ToList())
                    {
                        shown.Add(Texts(form).ToArray());
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }

            return shown;
        }

        private static IEnumerable<string> Texts(Control control)
        {
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
        }
    }
}
