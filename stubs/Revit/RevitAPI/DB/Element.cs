// Stand-in for the Revit API (RevitAPI.dll): the base of everything a document holds, with its parameters and
// extensible-storage entities.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    /// <summary>Anything a document holds.</summary>
    public class Element
    {
        private Dictionary<BuiltInParameter, Parameter> _parameters = new Dictionary<BuiltInParameter, Parameter>();
        private Dictionary<Guid, Entity> _entities = new Dictionary<Guid, Entity>();
        private string _name = "";

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

        public string UniqueId { get; internal set; } = "";

        public Document Document { get; internal set; }

        public string Name
        {
            get => _name;
            set => Change(_name, value, v => _name = v);
        }

        /// <summary>The view that owns this element (annotations, detail items); invalid for model elements.</summary>
        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            return _parameters.TryGetValue(parameterId, out var parameter) ? parameter : null;
        }

        public virtual BoundingBoxXYZ get_BoundingBox(View view)
        {
            return null;
        }

        /// <summary>The stored entity of the schema, or an invalid entity when there is none.</summary>
        public Entity GetEntity(Schema schema)
        {
            return _entities.TryGetValue(schema.GUID, out var entity) ? new Entity(entity) : new Entity();
        }

        public void SetEntity(Entity entity)
        {
            var guid = entity.Schema.GUID;
            var had = _entities.TryGetValue(guid, out var old);
            Document?.Record(() =>
            {
                if (had)
                {
                    _entities[guid] = old;
                }
                else
                {
                    _entities.Remove(guid);
                }
            });
            _entities[guid] = new Entity(entity);
        }

        internal void AddParameter(BuiltInParameter parameterId, StorageType storageType, object value)
        {
            _parameters[parameterId] = new Parameter(this, storageType, value);
        }

        /// <summary>Sets a value through the setter; when the element belongs to a document, logs setting the old one back.</summary>
        internal void Change<T>(T old, T value, Action<T> set)
        {
            Document?.Record(() => set(old));
            set(value);
        }

        /// <summary>A detached copy with its own parameters and no entities, for duplicating types.</summary>
        internal Element CopyDetached()
        {
            var copy = (Element)MemberwiseClone();
            copy.Id = ElementId.InvalidElementId;
            copy.UniqueId = "";
            copy.Document = null;
            copy._entities = new Dictionary<Guid, Entity>();
            copy._parameters = _parameters.ToDictionary(p => p.Key, p => new Parameter(copy, p.Value.StorageType, p.Value.Value));
            return copy;
        }
    }

    /// <summary>A type of elements (text, region, view family ...).</summary>
    public class ElementType : Element
    {
        /// <summary>Copies this type under a new name, unique among the types of its class.</summary>
        public ElementType Duplicate(string name)
        {
            if (string.IsNullOrEmpty(name) || Document.Elements.Any(e => e.GetType() == GetType() && e.Name == name))
            {
                throw new ArgumentException("The name is empty or already in use for this element type.", nameof(name));
            }

            var copy = (ElementType)CopyDetached();
            copy.Name = name;
            return Document.Add(copy);
        }
    }

    /// <summary>A type of a loadable family.</summary>
    public class FamilySymbol : ElementType
    {
    }

    /// <summary>The kind of value a parameter holds.</summary>
    public enum StorageType
    {
        Integer,
        Double,
        String
    }

    /// <summary>A value of an element, typed by its storage type.</summary>
    public class Parameter
    {
        private readonly Element _element;

        internal Parameter(Element element, StorageType storageType, object value)
        {
            _element = element;
            StorageType = storageType;
            Value = value;
        }

        public StorageType StorageType { get; }

        internal object Value { get; private set; }

        public double AsDouble() => Value is double d ? d : 0;

        public int AsInteger() => Value is int i ? i : 0;

        public string AsString() => Value as string;

        public bool Set(double value) => Assign(value);

        public bool Set(int value) => Assign(value);

        public bool Set(string value) => Assign(value);

        private bool Assign(object value)
        {
            _element.Change(Value, value, v => Value = v);
            return true;
        }
    }
}
