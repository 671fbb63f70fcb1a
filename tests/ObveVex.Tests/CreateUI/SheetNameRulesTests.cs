using System.Linq;
using Xunit;

namespace ObveVex.Tests.CreateUI
{
    [Collection(AddInState.Name)]
    public class SheetNameRulesTests
    {
        /// <summary>
        /// A new drafting view's name must be given, differ from the other rows' and from the
        /// project's drafting views; while a row breaks a rule the create window can't draw.
        /// </summary>
        [Theory]
        [InlineData(2, " ", null, "messageEnterDraftingName")]
        [InlineData(1, " ", null, "messageEnterDraftingName")]
        [InlineData(2, "Same", "Same", "messagePleaseEnterUniqueName")]
        [InlineData(2, "Existing", null, "messageExistingDraftingViewAlreadyHasSameName")]
        [InlineData(1, "Existing", null, "messageExistingDraftingViewAlreadyHasSameName")]
        public void NameRuleBlocksTheDraw(int sheetCount, string firstName, string secondName, string errorKey)
        {
            using (var window = new CreateWindow(new[] { "One", "Two" }.Take(sheetCount).ToArray()))
            {
                var rows = window.Vm.ViewSelectionModel.Sheets;
                window.Vm.ViewSelectionModel.AllSelected = true;
                rows[0].DraftingViewName = firstName;
                if (secondName != null)
                {
                    rows[1].DraftingViewName = secondName;
                }

                Assert.Equal(CreateWindow.Text(errorKey), rows[0]["DraftingViewName"]);
                if (secondName != null)
                {
                    Assert.Equal(CreateWindow.Text(errorKey), rows[1]["DraftingViewName"]);
                }

                Assert.False(window.Vm.DrawTableCommand.CanExecute(null));

                for (var i = 0; i < rows.Count; i++)
                {
                    rows[i].DraftingViewName = "Fresh " + i;
                }

                Assert.Equal("", rows[0]["DraftingViewName"]);
                Assert.True(window.Vm.DrawTableCommand.CanExecute(null));
            }
        }
    }
}
