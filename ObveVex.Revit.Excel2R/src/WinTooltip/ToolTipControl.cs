/*
 * Provides two Revit command entry points that pass the UI application to a new App instance to
 * show or hide a form. It also defines two borderless, always-on-top forms that are kept out of
 * the taskbar. Both forms set their location to the cursor position plus Offset, first when shown
 * and again each time they become visible. As a result, a form that is hidden and shown again
 * follows the cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;

namespace ObveVex.Revit.Excel2R.WinTooltip
{
    [Transaction(TransactionMode.ReadOnly)]
    public static class CmdTooltipOn
    {
        public static Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.UIApplication uiApp, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // A new App is built on each call, and no instance is kept between calls.
            var app = new App();
            app.ShowForm(uiApp);
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }

    [Transaction(TransactionMode.ReadOnly)]
    public static class CmdTooltipOff
    {
        public static Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.UIApplication uiApp, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            var app = new App();
            app.HideForm(uiApp);
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }

    class ToolTipWindow : Form
    {
        private Point _offset;

        public Point Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        /// <summary>
        /// The form takes the size of the hosted control and adds it as a child. An opacity of 0.9
        /// makes it slightly see-through.
        /// </summary>
        internal ToolTipWindow(System.Windows.Forms.Control controlToDisplay)
        {
            FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
            ShowInTaskbar = false;
            Opacity = 0.9;
            this.Width = controlToDisplay.Width;
            this.Height= controlToDisplay.Height;
            this.Controls.Add(controlToDisplay);
            controlToDisplay.Show();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Offset defaults to (0,0), so unless it is set, the top-left corner sits on the
            // cursor. With Offset (10,5) and the cursor at (400,300), the form opens at (410,305).
            this.Location = new Point(System.Windows.Forms.Control.MousePosition.X + Offset.X, System.Windows.Forms.Control.MousePosition.Y + Offset.Y);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // Has to set the location here too, because the OnMove event is not triggered
                // when the window is already moved while invisible.
                this.Location = new Point(System.Windows.Forms.Control.MousePosition.X + Offset.X, System.Windows.Forms.Control.MousePosition.Y + Offset.Y);
            }
        }
    }

    class JtTooltipForm2 : Form
    {
        private Label _label;

        public Point Offset { get; set; }

        /// <summary>
        /// The label and the form are both auto-sized, so longer text can widen the window.
        /// </summary>
        public void SetText(string s)
        {
            _label.Text = s;
        }

        public JtTooltipForm2()
        {
            this.Size = new Size(200, 20);
            _label = new Label();
            // Layout is suspended while the label and form properties are set, then performed once
            // at the end.
            this.SuspendLayout();

            _label.AutoSize = true;
            _label.CausesValidation = false;
            _label.Dock = DockStyle.Fill;
            _label.Location = new Point(0, 0);
            _label.Size = new Size(35, 13);
            _label.Parent = this;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            // AutoSize lets the form grow beyond the 200 by 12 client size to fit the label text.
            this.AutoSize = true;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Info;
            ClientSize = new Size(200, 12);
            this.Controls.Add(_label);
            FormBorderStyle = FormBorderStyle.None;
            this.Name = "JtTooltipForm";
            Opacity = 0.8d;
            ShowInTaskbar = false;
            TopMost = true;
            // Any pure white pixel in the form is drawn as transparent.
            TransparencyKey = Color.White;
            this.ResumeLayout(false);
            this.PerformLayout();

            // The 10-pixel horizontal offset keeps the form right of the cursor: with the cursor
            // at (500,300), it is placed at (510,300).
            Offset = new Point(10, 0);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Location = new Point(System.Windows.Forms.Control.MousePosition.X + Offset.X, System.Windows.Forms.Control.MousePosition.Y + Offset.Y);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                this.Location = new Point(System.Windows.Forms.Control.MousePosition.X + Offset.X, System.Windows.Forms.Control.MousePosition.Y + Offset.Y);
            }
        }
    }
}
