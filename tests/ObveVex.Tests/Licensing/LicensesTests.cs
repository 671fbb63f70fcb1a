using ObveVex.Licensing;
using Xunit;

namespace ObveVex.Tests.Licensing
{
    public class LicensesTests
    {
        [Fact]
        public void RefusedLicenceNeverRunsTheProtectedStart()
        {
            var ran = false;
            LicencingValidation.StartIfValid(() => ran = true, Licenses.CheckForExcel2RLicense);
            Assert.False(ran);
        }
    }
}
