using Tallenex.Revit.FramingDimensioning.Common.Providers;
using Xunit;

namespace ObveVex.Tests.FramingDimensioning
{
    public class FuncProviderTests
    {
        [Fact]
        public void EachProvideReturnsTheFunctionsCurrentValue()
        {
            var calls = 0;
            var provider = new FuncProvider<int>(() => ++calls);

            Assert.Equal(1, provider.Provide());
            Assert.Equal(2, provider.Provide());
        }
    }
}
