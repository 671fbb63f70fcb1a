/*
 * Defines a Revit extensible-storage schema with one string-to-string map field, and looks it up
 * by a fixed GUID. GetSchema only looks the schema up. GetOrCreateSchema builds it when the lookup
 * finds nothing. Both methods swallow any exception and return null, so callers have to handle a
 * null schema.
 */
namespace ObveVex.Revit.Excel2R.Persistance
{
    using System;
    using Autodesk.Revit.DB.ExtensibleStorage;

    public class Excel2RPersistance
    {
        public static string TablePersistance_SchemaName = "Excel2RevitSettingsDataSchema";
        public static string TablePersistance_FieldName = "Excel2RevitSettingsDataField";
        public static string TablePersistance_Documentation = "Schema for Excel2Revit fields formatting settings";
        /// <summary>
        /// Lookup and creation both use this GUID as the key, so a schema registered under any
        /// other GUID is never found by GetSchema or GetOrCreateSchema.
        /// </summary>
        public static Guid TablePersistance_GUID = new Guid("bd30eb00-6c1f-4755-a1d0-6a2370c17aab");

        static Schema CreateSchema()
        {
            // Create a schema builder
            SchemaBuilder schemaBuilder = new SchemaBuilder(TablePersistance_GUID);

            // Set read and write permissions
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
            schemaBuilder.SetVendorId("NORSATIA");

            // Set the schema name and documentation
            schemaBuilder.SetSchemaName(TablePersistance_SchemaName);
            // The documentation is a public, writable static field, so it is applied to the schema
            // only when it is not null.
            if (TablePersistance_Documentation != null)
            {
                schemaBuilder.SetDocumentation(TablePersistance_Documentation);
            }

            // Create a field in the schema
            schemaBuilder.AddMapField(TablePersistance_FieldName, typeof(string), typeof(string)).SetDocumentation(TablePersistance_Documentation);

            // Build the schema
            return schemaBuilder.Finish();
        }

        /// <summary>
        /// Returns null both when no schema with the GUID is registered and when the lookup throws.
        /// </summary>
        public static Schema GetSchema()
        {
            try
            {
                return Schema.Lookup(TablePersistance_GUID);
            }
            catch (Exception)
            {
            }

            return null;
        }

        public static Schema GetOrCreateSchema()
        {
            try
            {
                Schema schema = Schema.Lookup(TablePersistance_GUID);
                // Builds the schema only when the lookup finds none, so an already registered
                // schema is reused.
                if (schema == null)
                    schema = CreateSchema();
                return schema;
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
