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

    /// <summary>The unit of change of a document: changes need one open.</summary>
    public class Transaction : IDisposable
    {
        private readonly Document _document;
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public Transaction(Document document)
        {
            _document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public TransactionStatus Start(string name)
        {
            _document.Open(this);
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            _document.Close(this, false);
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            _document.Close(this, true);
            return _status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() => _status;

        /// <summary>A transaction left open is rolled back.</summary>
        public void Dispose()
        {
            if (_status == TransactionStatus.Started)
            {
                RollBack();
            }
        }
    }

    /// <summary>A part of an open transaction that can be undone on its own.</summary>
    public class SubTransaction : IDisposable
    {
        private readonly Document _document;
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public SubTransaction(Document document)
        {
            _document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public TransactionStatus Start()
        {
            _document.Open(this);
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            _document.Close(this, false);
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            _document.Close(this, true);
            return _status = TransactionStatus.RolledBack;
        }

        public void Dispose()
        {
            if (_status == TransactionStatus.Started)
            {
                RollBack();
            }
        }
    }

    /// <summary>Transactions kept or undone together.</summary>
    public class TransactionGroup : IDisposable
    {
        private readonly Document _document;
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public TransactionGroup(Document document)
        {
            _document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public TransactionStatus Start(string name)
        {
            _document.Open(this);
            return _status = TransactionStatus.Started;
        }

        /// <summary>Keeps the changes of the transactions made in the group.</summary>
        public TransactionStatus Assimilate()
        {
            _document.Close(this, false);
            return _status = TransactionStatus.Committed;
        }

        /// <summary>Undoes the changes of the transactions made in the group.</summary>
        public TransactionStatus RollBack()
        {
            _document.Close(this, true);
            return _status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() => _status;

        public void Dispose()
        {
            if (_status == TransactionStatus.Started)
            {
                RollBack();
            }
        }
    }
}
