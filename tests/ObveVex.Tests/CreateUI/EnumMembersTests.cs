using System.Linq;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.UI.Converters;
using ObveVex.Wpf.Extensions.Enums;
using Xunit;

namespace ObveVex.Tests.CreateUI
{
    [Collection(AddInState.Name)]
    public class EnumMembersTests
    {
        /// <summary>
        /// Markup that lists an enum's members with their labels takes a nullable enum as well as a
        /// plain one.
        /// </summary>
        [Fact]
        public void NullableEnumListsTheMembersOfItsEnum()
        {
            var members = (EnumerationMember[])new EnumMembersTranslateExtension(typeof(ViewSource?)).ProvideValue(null);

            Assert.Equal(new object[] { ViewSource.NewDrafting, ViewSource.ExistingDrafting, ViewSource.ExistingLegend }, members.Select(m => m.Value));
            Assert.Equal("Create New Drafting View", members[0].Description);
        }
    }
}
