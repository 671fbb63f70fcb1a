using ObveVex.SplitExtentions.HelperClasses;
using Xunit;

namespace ObveVex.Tests.SplitExtentions
{
    public class LocalizedAttributeTests
    {
        [Fact]
        public void DescriptionWrapsTheLocalizedTextOfTheKey()
        {
            var attribute = new LocalizedAttributeSplitExtensions("splitExtensions.noSuchKey", "Length", "[", " mm]");

            Assert.Equal("[Length mm]", attribute.Description);
            Assert.Equal("Length", new LocalizedAttributeSplitExtensions("splitExtensions.noSuchKey", "Length").Description);
        }
    }
}
