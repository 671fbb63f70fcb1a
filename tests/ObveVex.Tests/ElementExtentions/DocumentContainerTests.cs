using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.BimCore.Services.ElementProviders;
using ObveVex.ElementExtentions;
using Xunit;

namespace ObveVex.Tests.ElementExtentions
{
    public class DocumentContainerTests
    {
        /// <summary>
        /// A command's edits stay only when both its transaction and its group commit; the second commit the
        /// commands make after the window has committed finds nothing open and changes nothing.
        /// </summary>
        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(false, true, false)]
        public void EditsStayOnlyWhenTransactionAndGroupCommit(bool rollbackTransaction, bool rollbackGroup, bool kept)
        {
            var docH = new DocumentContainer(new UIApplication(new Document()), false, true);
            docH.StartTransactionGroup("group");
            docH.StartTransaction("transaction");
            var view = new NewDraftingViewProvider().Provide(docH.Doc);

            docH.CommitTransaction(rollbackTransaction);
            docH.CommitTransaction();
            docH.CommitTransactionGroup(rollbackGroup);
            docH.CommitTransactionGroup();

            Assert.Equal(kept, docH.Doc.GetElement(view.Id) != null);
        }

        /// <summary>
        /// The update window commits its transaction and opens the next one inside the same group.
        /// </summary>
        [Fact]
        public void TransactionReopensInsideTheGroup()
        {
            var docH = new DocumentContainer(new UIApplication(new Document()), false, true);
            docH.StartTransactionGroup("group");
            docH.StartTransaction("first");
            var first = new NewDraftingViewProvider().Provide(docH.Doc);
            docH.CommitTransaction(false, false);
            docH.StartTransaction("second");
            var second = new NewDraftingViewProvider().Provide(docH.Doc);
            docH.CommitTransaction(true);
            docH.CommitTransactionGroup();

            Assert.NotNull(docH.Doc.GetElement(first.Id));
            Assert.Null(docH.Doc.GetElement(second.Id));
        }
    }
}
