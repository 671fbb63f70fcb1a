// Stand-in for the Revit API (RevitAPI.dll): a document holding its elements by id, in memory. A new document
// holds the defaults of a new project; changes made in a transaction are logged so a rollback undoes them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A project: its elements by id, settings and active view.</summary>
    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private readonly List<Action> _undo = new List<Action>();
        private readonly List<KeyValuePair<ChangeScope, int>> _openScopes = new List<KeyValuePair<ChangeScope, int>>();
        private long _nextId = 1;
        private bool _seeding = true;
        private bool _undoing;

        public Document()
        {
            Settings = new Settings(this);
            Create = new Creation.Document(this);
            NewDocumentDefaults.Add(this);
            _seeding = false;
        }

        public Settings Settings { get; }

        public Creation.Document Create { get; }

        public View ActiveView { get; internal set; }

        public DisplayUnit DisplayUnitSystem { get; } = DisplayUnit.METRIC;

        public Element GetElement(ElementId id)
        {
            return id != null && _elements.TryGetValue(id, out var element) ? element : null;
        }

        /// <summary>Deletes the element and the elements owned by it (a view's annotations); returns their ids.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            var element = GetElement(elementId) ?? throw new ArgumentException("The element does not exist in the document.", nameof(elementId));
            var deleted = new List<ElementId>();
            foreach (var owned in _elements.Values.Where(e => e.OwnerViewId == elementId).ToList())
            {
                deleted.AddRange(Delete(owned.Id));
            }

            Record(() => _elements.Add(element.Id, element));
            _elements.Remove(element.Id);
            deleted.Add(element.Id);
            return deleted;
        }

        /// <summary>The in-memory model is always current; like Revit it needs an open transaction.</summary>
        public void Regenerate()
        {
            EnsureModifiable();
        }

        internal IEnumerable<Element> Elements => _elements.Values;

        /// <summary>Adds an element to the document and gives it the next free id.</summary>
        internal T Add<T>(T element) where T : Element
        {
            var id = new ElementId(_nextId++);
            Record(() => _elements.Remove(id));
            element.Id = id;
            element.UniqueId = Guid.NewGuid().ToString() + "-" + id.Value.ToString("x8");
            element.Document = this;
            _elements.Add(id, element);
            return element;
        }

        /// <summary>Logs how to undo a change; a change needs an open transaction.</summary>
        internal void Record(Action undo)
        {
            if (_seeding || _undoing)
            {
                return;
            }

            EnsureModifiable();
            _undo.Add(undo);
        }

        private void EnsureModifiable()
        {
            if (!_openScopes.Any(s => s.Key is Transaction))
            {
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            }
        }

        /// <summary>Opens a transaction, sub-transaction or group inside the ones already open.</summary>
        internal void Open(ChangeScope scope)
        {
            var transactionOpen = _openScopes.Any(s => s.Key is Transaction);
            if ((scope is SubTransaction && !transactionOpen) || (!(scope is SubTransaction) && transactionOpen))
            {
                throw new InvalidOperationException(scope is SubTransaction
                    ? "A sub-transaction can only be started inside an open transaction."
                    : "Starting a new transaction or group is not permitted while a transaction is open.");
            }

            _openScopes.Add(new KeyValuePair<ChangeScope, int>(scope, _undo.Count));
        }

        /// <summary>Closes the innermost open scope; a rollback undoes every change made since it opened.</summary>
        internal void Close(ChangeScope scope, bool rollBack)
        {
            if (_openScopes.Count == 0 || _openScopes[_openScopes.Count - 1].Key != scope)
            {
                throw new InvalidOperationException("Only the innermost open transaction, sub-transaction or group can be closed.");
            }

            var mark = _openScopes[_openScopes.Count - 1].Value;
            _openScopes.RemoveAt(_openScopes.Count - 1);
            if (rollBack)
            {
                _undoing = true;
                try
                {
                    for (var i = _undo.Count - 1; i >= mark; i--)
                    {
                        _undo[i]();
                    }
                }
                finally
                {
                    _undoing = false;
                }

                _undo.RemoveRange(mark, _undo.Count - mark);
            }

            if (_openScopes.Count == 0)
            {
                _undo.Clear();
            }
        }
    }
}
