using System;
using System.IO;
using Ac.Products;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Utilities.AppDomainUtils;
using Xunit;

namespace ObveVex.Tests.Utilities
{
    [Collection(AddInState.Name)]
    public class ConfigAppDomainTests
    {
        [Fact]
        public void SetUpThatCannotMakeTheWorkFolderIsAGlobalError()
        {
            var product = "ObveVex.Tests." + Guid.NewGuid().ToString("N");
            var productFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), product);
            File.WriteAllText(productFolder, "");
            try
            {
                ConfigAppDomain.InitAppDomain("en", product, "Excel2R", "");
                Assert.True(GlobalErrorHandler.HaveGlobalErrors());
            }
            finally
            {
                File.Delete(productFolder);
            }

            ConfigAppDomain.InitAppDomain("en", product, "Excel2R", "");
            try
            {
                Assert.False(GlobalErrorHandler.HaveGlobalErrors());
            }
            finally
            {
                Directory.Delete(productFolder, true);
            }
        }

        [Fact]
        public void HelpAddressBelongsToTheComponentThatRuns()
        {
            var component = Package.Load().Components.GetComponent(AddInState.ComponentId);
            ConfigAppDomain.InitAppDomain("en", "ObveVex", "Excel2R", "https://help.example/e2r");

            ConfigAppDomain.SetComponentName("Other");
            Assert.Null(ConfigAppDomain.GetHelpAdress(component));
            ConfigAppDomain.SetComponentName(component.Definition.Name);
            Assert.Equal("https://help.example/e2r", ConfigAppDomain.GetHelpAdress(component));
        }
    }
}
