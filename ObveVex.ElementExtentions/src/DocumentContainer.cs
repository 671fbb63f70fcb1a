using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ObveVex.ElementExtentions
{
    /// <summary>
    /// The active document of a Revit session with the one transaction and the one transaction group a
    /// command works in. Committing or rolling back what is not open does nothing.
    /// </summary>
    public class DocumentContainer
    {
        private readonly bool _regenerateOnCommit;
        private Transaction _transaction;
        private TransactionGroup _transactionGroup;

        /// <param name="uiApplication">The session; its active document is the one worked on.</param>
        /// <param name="startTransaction">Opens the transaction at once.</param>
        /// <param name="regenerateOnCommit">Regenerates the document before a transaction is committed.</param>
        public DocumentContainer(UIApplication uiApplication, bool startTransaction, bool regenerateOnCommit)
        {
            ActiveUiDocument = uiApplication.ActiveUIDocument;
            Doc = ActiveUiDocument.Document;
            _regenerateOnCommit = regenerateOnCommit;
            if (startTransaction)
            {
                StartTransaction(nameof(DocumentContainer));
            }
        }

        /// <summary>
        /// The document worked on.
        /// </summary>
        public Document Doc { get; }

        /// <summary>
        /// The document as the user interface shows it.
        /// </summary>
        public UIDocument ActiveUiDocument { get; }

        /// <summary>
        /// Opens the transaction; Revit refuses when another one is open.
        /// </summary>
        public void StartTransaction(string name)
        {
            _transaction = new Transaction(Doc);
            _transaction.Start(name);
        }

        /// <summary>
        /// Opens the transaction group that the following transactions belong to.
        /// </summary>
        public void StartTransactionGroup(string name)
        {
            _transactionGroup = new TransactionGroup(Doc);
            _transactionGroup.Start(name);
        }

        /// <summary>
        /// Commits the open transaction, or rolls it back; regenerates first when asked both here and at
        /// construction.
        /// </summary>
        public void CommitTransaction(bool rollback = false, bool regenerate = true)
        {
            if (_transaction?.GetStatus() != TransactionStatus.Started)
            {
                return;
            }

            if (rollback)
            {
                _transaction.RollBack();
                return;
            }

            if (regenerate && _regenerateOnCommit)
            {
                Doc.Regenerate();
            }

            _transaction.Commit();
        }

        /// <summary>
        /// Keeps the changes of the open transaction group as one, or undoes them all.
        /// </summary>
        public void CommitTransactionGroup(bool rollback = false)
        {
            if (_transactionGroup?.GetStatus() != TransactionStatus.Started)
            {
                return;
            }

            if (rollback)
            {
                _transactionGroup.RollBack();
            }
            else
            {
                _transactionGroup.Assimilate();
            }
        }

        /// <summary>
        /// Brings the document's geometry up to date inside the open transaction.
        /// </summary>
        public void RegenerateDocument()
        {
            Doc.Regenerate();
        }
    }
}
