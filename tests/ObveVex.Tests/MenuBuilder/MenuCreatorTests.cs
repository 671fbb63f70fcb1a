using System.Linq;
using Autodesk.Revit.UI;
using ObveVex.Revit.MenuBuilder;
using Xunit;

namespace ObveVex.Tests.MenuBuilder
{
    public class MenuCreatorTests
    {
        [Fact]
        public void PanelsOfTwoAddInsShareOneTab()
        {
            var application = new UIControlledApplication();
            foreach (var name in new[] { "A", "B" })
            {
                var dropDown = new DropDownButton(name, name);
                dropDown.Items.Add(new Command(name + ".Run", "Run " + name, "AddIn.dll", "AddIn.Run", null));
                var panel = new Panel(name, name);
                panel.Items.Add(dropDown);

                MenuCreator.Create(application, panel, "Tab");

                Assert.Equal("Run " + name, dropDown.CreatedButton.GetItems().Single().ItemText);
            }

            Assert.Equal(new[] { "Tab" }, application.RibbonTabs);
            Assert.Equal(new[] { "A", "B" }, application.GetRibbonPanels("Tab").Select(p => p.Name));
        }
    }
}
