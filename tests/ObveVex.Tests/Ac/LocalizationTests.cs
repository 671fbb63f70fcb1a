using Ac.Mui;
using Ac.Mui.Utils;
using Xunit;

namespace ObveVex.Tests.Ac
{
    [Collection(AddInState.Name)]
    public class LocalizationTests
    {
        [Fact]
        public void MissingKeyGivesTheDefaultOrTheKey()
        {
            Assert.Equal("noSuchKey", Localization.GetString("noSuchKey"));
            Assert.Equal("fallback", Localization.GetString("noSuchKey", "fallback"));
        }

        [Fact]
        public void OtherLanguagesFallBackToTheEnglishResources()
        {
            Localization.Language = "de";
            try
            {
                Assert.Equal("de", Localization.Language);
                Assert.Equal("Error", Localization.GetString(typeof(Localization).Assembly, "captionError", null));
            }
            finally
            {
                Culture.ResetCurrentCultureToOriginal();
            }
        }
    }
}
