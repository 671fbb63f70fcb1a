// Stand-in for the Revit API (RevitAPI.dll): transactions, sub-transactions and transaction groups. Each keeps
// its status; a rollback undoes what was changed in the document since it started.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>Where a transaction, sub-transaction or group stands.</summary>
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed
    }

    /// <summary>What the three kinds of change scope share: open, close, status, rollback on dispose.</summary>
    public abstract class ChangeScope : IDisposable
    {
        private readonly Document _document;
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        internal ChangeScope(Document document)
        {
            _document = document;
        }

        public TransactionStatus GetStatus() => _status;

        public TransactionStatus RollBack() => Close(true);

        /// <summary>A scope left open is rolled back.</summary>
        public void Dispose()
        {
            if (_status == TransactionStatus.Started)
            {
                RollBack();
            }
        }

        internal TransactionStatus Open()
        {
            _document.Open(this);
            return _status = TransactionStatus.Started;
        }

        internal TransactionStatus Close(bool rollBack)
        {
            _document.Close(this, rollBack);
            return _status = rollBack ? TransactionStatus.RolledBack : TransactionStatus.Committed;
        }
    }

    /// <summary>The unit of change of a document: changes need one open.</summary>
    public class Transaction : ChangeScope
    {
        public Transaction(Document document) : base(document)
        {
        }

        public TransactionStatus Start(string name) => Open();

        public TransactionStatus Commit() => Close(false);
    }

    /// <summary>A part of an open transaction that can be undone on its own.</summary>
    public class SubTransaction : ChangeScope
    {
        public SubTransaction(Document document) : base(document)
        {
        }

        public TransactionStatus Start() => Open();

        public TransactionStatus Commit() => Close(false);
    }

    /// <summary>Transactions kept or undone together.</summary>
    public class TransactionGroup : ChangeScope
    {
        public TransactionGroup(Document document) : base(document)
        {
        }

        public TransactionStatus Start(string name) => Open();

        /// <summary>Keeps the changes of the transactions made in the group.</summary>
        public TransactionStatus Assimilate() => Close(false);
    }
}
