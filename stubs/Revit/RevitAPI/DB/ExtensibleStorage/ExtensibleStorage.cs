// Stand-in for the Revit API (RevitAPI.dll): extensible storage. Schemas live for the session; entities of a
// schema are kept on elements (Element.GetEntity/SetEntity). Only map fields are offered.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>Who may read or write a schema's entities.</summary>
    public enum AccessLevel
    {
        Public
    }

    /// <summary>Defines a schema: its GUID and fields (access, vendor, name and documentation are not kept).</summary>
    public class SchemaBuilder
    {
        private readonly Guid _guid;
        private readonly List<Field> _fields = new List<Field>();

        public SchemaBuilder(Guid guid)
        {
            _guid = guid;
        }

        public SchemaBuilder SetReadAccessLevel(AccessLevel readAccessLevel) => this;

        public SchemaBuilder SetWriteAccessLevel(AccessLevel writeAccessLevel) => this;

        public SchemaBuilder SetVendorId(string vendorId) => this;

        public SchemaBuilder SetSchemaName(string schemaName) => this;

        public SchemaBuilder SetDocumentation(string documentation) => this;

        /// <summary>Adds a field holding a dictionary of keys to values.</summary>
        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType)
        {
            _fields.Add(new Field(fieldName, keyType, valueType));
            return new FieldBuilder();
        }

        /// <summary>Registers the schema for the session; its GUID must not be taken.</summary>
        public Schema Finish()
        {
            return Schema.Register(_guid, _fields);
        }
    }

    /// <summary>Defines a field of a schema (its documentation is not kept).</summary>
    public class FieldBuilder
    {
        internal FieldBuilder()
        {
        }

        public FieldBuilder SetDocumentation(string documentation) => this;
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
            MapType = typeof(Dictionary<,>).MakeGenericType(keyType, valueType);
        }

        internal string FieldName { get; }

        /// <summary>The dictionary type the field holds.</summary>
        internal Type MapType { get; }
    }

    /// <summary>Values of a schema's fields; values are copied in and out, as Revit does.</summary>
    public class Entity
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal Entity()
        {
        }

        public Entity(Schema schema)
        {
            Schema = schema;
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
            _values.TryGetValue(field.FieldName, out var value);
            return (T)Activator.CreateInstance(field.MapType, value ?? Activator.CreateInstance(field.MapType));
        }

        public T Get<T>(string fieldName) => Get<T>(Schema.GetField(fieldName));

        public void Set<T>(Field field, T value)
        {
            _values[field.FieldName] = Activator.CreateInstance(field.MapType, value);
        }
    }
}
