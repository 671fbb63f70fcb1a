using System.IO;
using ObveVex.Revit.Extentions.AppVerCheckUtils;
using Xunit;

namespace ObveVex.Tests.Extentions
{
    [Collection(AddInState.Name)]
    public class VersionCheckTests
    {
        private static readonly string Feed = Path.Combine(
            Path.GetDirectoryName(typeof(VersionCheck).Assembly.Location), "UpdateFeed.xml");

        [Theory]
        [InlineData("1.0.0", 0, 1, 0, false)]
        [InlineData("1.2.0", 2, 1, 5, false)]
        public void UpdateOnlyWhenTheFeedNamesANewerBuild(string feedVersion, int minor, int major, int build, bool expected)
        {
            File.WriteAllText(Feed, $"<Updates><App Id=\"{AddInState.ComponentId}\" Version=\"{feedVersion}\" Url=\"https://example.test/new\" /></Updates>");

            try
            {
                var url = "before";
                Assert.Equal(expected, VersionCheck.IsUpdateRequiredForCurrentBuild("E2R", ref url, AddInState.ComponentId, minor, major, build));
                Assert.Equal(expected ? "https://example.test/new" : "before", url);
            }
            finally
            {
                File.Delete(Feed);
            }
        }

        [Fact]
        public void UpdateLabelNamesThePackageOfSeveralComponents()
        {
            Assert.Equal("Update ObveVex Excel2R available", VersionCheck.GetUpdateFunctionName(3, "ObveVex Excel2R"));
        }
    }
}
