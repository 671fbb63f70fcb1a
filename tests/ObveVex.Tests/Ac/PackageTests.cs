using System;
using System.IO;
using Ac.Products;
using Xunit;

namespace ObveVex.Tests.Ac
{
    [Collection(AddInState.Name)]
    public class PackageTests
    {
        [Fact]
        public void InstalledPackageIsTheSamePackageInTheAssemblysFolder()
        {
            var package = Package.Load();
            var installed = InstalledPackageAnalizer.GetInstalledPackage(package, typeof(PackageTests).Assembly.Location);
            Assert.Equal(AddInState.ComponentId, installed.InstalledComponents.GetInstalledComponent(AddInState.ComponentId).Id);

            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Assert.Null(InstalledPackageAnalizer.GetInstalledPackage(package, Path.Combine(folder, "AddIn.dll")));
                File.WriteAllText(Path.Combine(folder, "PackageDefinition.xml"), "<Package Id=\"another\" />");
                Assert.Null(InstalledPackageAnalizer.GetInstalledPackage(package, Path.Combine(folder, "AddIn.dll")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
