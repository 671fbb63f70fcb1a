using System.Linq;
using System.Windows.Forms;
using ObveVex.Revit.Extentions.Utilities;
using Xunit;

namespace ObveVex.Tests.Extentions
{
    [Collection(AddInState.Name)]
    public class ProgressTests
    {
        /// <summary>
        /// A Cancel counts until its progress window closes, so the next draw, which asks before it
        /// shows a window, is not cancelled by it.
        /// </summary>
        [Fact]
        public void CancelCountsUntilTheWindowCloses()
        {
            ProgressUtilities.ShowProgress("Progress", true, false);
            Application.OpenForms.Cast<Form>().Last().Controls.OfType<Button>().Single().PerformClick();
            Assert.True(ProgressUtilities.WasTerminatedByUser());

            ProgressUtilities.Hide();

            Assert.False(ProgressUtilities.WasTerminatedByUser());
        }
    }
}
