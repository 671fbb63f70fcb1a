// Stand-in for the Revit API (RevitAPI.dll): extensible storage. Schemas live for the session; entities of a
// schema are kept on elements (Element.GetEntity/SetEntity). Only map fields are offered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>Who may read or write a schema's entities.</summary>
    public enum AccessLevel
    {
        Public
    }

    /// <summary>Defines a schema (access and documentation are kept on the builder only).</summary>
    public class SchemaBuilder
    {
        private readonly Guid _guid;
        private readonly List<FieldBuilder> _fields = new List<FieldBuilder>();
        private string _schemaName;
        private string _vendorId;
        private string _documentation;
        private AccessLevel _readAccessLevel;
        private AccessLevel _writeAccessLevel;

        public SchemaBuilder(Guid guid)
        {
            _guid = guid;
        }

        public SchemaBuilder SetReadAccessLevel(AccessLevel readAccessLevel)
        {
            _readAccessLevel = readAccessLevel;
            return this;
        }

        public SchemaBuilder SetWriteAccessLevel(AccessLevel writeAccessLevel)
        {
            _writeAccessLevel = writeAccessLevel;
            return this;
        }

        public SchemaBuilder SetVendorId(string vendorId)
        {
            _vendorId = vendorId;
            return this;
        }

        public SchemaBuilder SetSchemaName(string schemaName)
        {
            _schemaName = schemaName;
            return this;
        }

        public SchemaBuilder SetDocumentation(string documentation)
        {
            _documentation = documentation;
            return this;
        }

        /// <summary>Adds a field holding a dictionary of keys to values.</summary>
        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType)
        {
            var field = new FieldBuilder(fieldName, keyType, valueType);
            _fields.Add(field);
            return field;
        }

        /// <summary>Registers the schema for the session; its GUID must not be taken.</summary>
        public Schema Finish()
        {
            if (string.IsNullOrEmpty(_schemaName))
            {
                throw new InvalidOperationException("The schema has no name.");
            }

            return Schema.Register(_guid, _fields.ConvertAll(f => new Field(f.FieldName, f.KeyType, f.ValueType)));
        }
    }

    /// <summary>Defines a field of a schema.</summary>
    public class FieldBuilder
    {
        private string _documentation;

        internal FieldBuilder(string fieldName, Type keyType, Type valueType)
        {
            FieldName = fieldName;
            KeyType = keyType;
            ValueType = valueType;
        }

        internal string FieldName { get; }

        internal Type KeyType { get; }

        internal Type ValueType { get; }

        public FieldBuilder SetDocumentation(string documentation)
        {
            _documentation = documentation;
            return this;
        }
    }

    /// <summary>The layout of data kept on elements, known by its GUID.</summary>
    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> Registered = new Dictionary<Guid, Schema>();
        private readonly List<Field> _fields;

        private Schema(Guid guid, List<Field> fields)
        {
            GUID = guid;
            _fields = fields;
        }

        internal Guid GUID { get; }

        /// <summary>The schema registered under the GUID in this session, or null.</summary>
        public static Schema Lookup(Guid guid)
        {
            lock (Registered)
            {
                return Registered.TryGetValue(guid, out var schema) ? schema : null;
            }
        }

        public Field GetField(string fieldName) => _fields.Find(f => f.FieldName == fieldName);

        internal static Schema Register(Guid guid, List<Field> fields)
        {
            lock (Registered)
            {
                if (Registered.ContainsKey(guid))
                {
                    throw new ArgumentException("A schema with this GUID already exists.");
                }

                var schema = new Schema(guid, fields);
                fields.ForEach(f => f.Schema = schema);
                Registered.Add(guid, schema);
                return schema;
            }
        }
    }

    /// <summary>A map field of a schema.</summary>
    public class Field
    {
        internal Field(string fieldName, Type keyType, Type valueType)
        {
            FieldName = fieldName;
            KeyType = keyType;
            ValueType = valueType;
        }

        internal string FieldName { get; }

        internal Schema Schema { get; set; }

        internal Type KeyType { get; }

        internal Type ValueType { get; }

        internal Type MapType => typeof(Dictionary<,>).MakeGenericType(KeyType, ValueType);
    }

    /// <summary>Values of a schema's fields; values are copied in and out, as Revit does.</summary>
    public class Entity
    {
        private readonly Dictionary<string, object> _values;

        internal Entity()
        {
        }

        public Entity(Schema schema)
        {
            Schema = schema ?? throw new ArgumentNullException(nameof(schema));
            _values = new Dictionary<string, object>();
        }

        internal Entity(Entity other)
        {
            Schema = other.Schema;
            _values = new Dictionary<string, object>(other._values);
        }

        internal Schema Schema { get; }

        public bool IsValid() => Schema != null;

        public T Get<T>(Field field)
        {
            CheckField(field);
            _values.TryGetValue(field.FieldName, out var value);
            return (T)Activator.CreateInstance(field.MapType, value ?? Activator.CreateInstance(field.MapType));
        }

        public T Get<T>(string fieldName) => Get<T>(Schema?.GetField(fieldName));

        public void Set<T>(Field field, T value)
        {
            CheckField(field);
            var fits = field.MapType == typeof(T) || field.MapType.GetInterfaces().Contains(typeof(T));
            if (!fits || !(value is IDictionary))
            {
                throw new ArgumentException("The value's type does not match the field.", nameof(value));
            }

            _values[field.FieldName] = Activator.CreateInstance(field.MapType, value);
        }

        private void CheckField(Field field)
        {
            if (!IsValid() || field == null || field.Schema != Schema)
            {
                throw new ArgumentException("The field does not belong to the entity's schema.", nameof(field));
            }
        }
    }
}
