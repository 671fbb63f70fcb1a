using System.Drawing;
using System.Windows.Forms;
using Ac.Mui;
using Ac.Products;

namespace ObveVex.CommonControls.About
{
    /// <summary>
    /// The about box: the product's name and version from its package definition, the component
    /// id, the installed package and the product's about text.
    /// </summary>
    public class FormAbout : Form
    {
        /// <summary>Makes the box for the component of the package.</summary>
        public FormAbout(InstalledPackageBase installedPackage, Package package, string componentId, string aboutText)
        {
            var component = package.Components.GetComponent(componentId);
            Text = string.Format(Localization.GetString("captionAbout"), component?.DisplayName ?? package.DisplayName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var panel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                Padding = new Padding(12)
            };
            panel.Controls.Add(NewLabel(package.DisplayName, new Font(Font, FontStyle.Bold)));
            panel.Controls.Add(NewLabel(string.Format(Localization.GetString("labelVersion"),
                $"{package.Definition.VersionMajor}.{package.VersionMinor}.{package.VersionBuild}"), Font));
            panel.Controls.Add(NewLabel(string.Format(Localization.GetString("labelComponentId"), componentId), Font));
            panel.Controls.Add(NewLabel(string.Format(Localization.GetString("labelInstalledPackage"), installedPackage?.Id), Font));
            panel.Controls.Add(NewLabel(aboutText, Font));
            var ok = new Button { Text = Localization.GetString("buttonOk"), DialogResult = DialogResult.OK };
            panel.Controls.Add(ok);
            AcceptButton = ok;
            Controls.Add(panel);
        }

        /// <summary>Shows the about box of the component until the user closes it.</summary>
        public static void ShowAboutInfo(InstalledPackageBase installedPackage, Package package, string componentId, string aboutText)
        {
            using (var form = new FormAbout(installedPackage, package, componentId, aboutText))
            {
                form.ShowDialog();
            }
        }

        private static Label NewLabel(string text, Font font)
        {
            return new Label { Text = text, Font = font, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(0, 0, 0, 8) };
        }
    }
}
