using Autodesk.Revit.DB;
using Xunit;

namespace ObveVex.Tests.Revit
{
    public class SmokeTests
    {
        [Fact]
        public void NewDocumentHasNoElement()
        {
            Assert.Null(new Document().GetElement(new ElementId(1)));
        }
    }
}
