using System.Collections.Generic;
using System.Windows.Forms;
using Ac.Products;
using ObveVex.CommonControls.About;
using Xunit;

namespace ObveVex.Tests.CommonControls
{
    [Collection(AddInState.Name)]
    public class FormAboutTests
    {
        [Fact]
        public void AboutShowsTheProductNameVersionComponentAndText()
        {
            var package = Package.Load();
            var installed = InstalledPackageAnalizer.GetInstalledPackage(package, typeof(FormAboutTests).Assembly.Location);
            using (var form = new FormAbout(installed, package, AddInState.ComponentId, "About text"))
            {
                var texts = Texts(form);
                Assert.Contains("ObveVex Excel2R", texts);
                Assert.Contains("Version 1.0.0", texts);
                Assert.Contains("Component ID: " + AddInState.ComponentId, texts);
                Assert.Contains("About text", texts);
            }
        }

        private static List<string> Texts(Control control)
        {
            var texts = new List<string> { control.Text };
            foreach (Control child in control.Controls)
            {
                texts.AddRange(Texts(child));
            }

            return texts;
        }
    }
}
