using System.Collections.Generic;
using System.Linq;
using ObveVex.Utilities;
using ObveVex.Utilities.Comparers;
using Xunit;

namespace ObveVex.Tests.Utilities
{
    public class NamingTests
    {
        [Fact]
        public void NamesSortInNaturalOrder()
        {
            var names = new List<string> { "View 10", "view 2", "View 1", "A" };
            names.Sort(new AlphanumComparatorFast<string>(true));
            Assert.Equal(new[] { "A", "View 1", "view 2", "View 10" }, names);
        }

        [Theory]
        [InlineData(new string[0], "S (Excel)")]
        [InlineData(new[] { "S (Excel)" }, "S (Excel) 1")]
        [InlineData(new[] { "S (Excel)", "S (Excel) 1" }, "S (Excel) 2")]
        public void NewNameTakesTheFirstFreeNumber(string[] existing, string expected)
        {
            Assert.Equal(expected, StringUtils.GetNameWithNumber("S (Excel)", existing.ToList()));
        }
    }
}
