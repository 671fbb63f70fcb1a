using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Ac.Products
{
    /// <summary>
    /// A product package as its definition file describes it: identity, version, parameters and
    /// components. The definition ships as PackageDefinition.xml beside the add-in.
    /// </summary>
    public class Package
    {
        internal const string DefinitionFileName = "PackageDefinition.xml";

        private Package(XElement root)
        {
            Definition = new PackageDefinition((string)root.Attribute("Id"), (int?)root.Attribute("VersionMajor") ?? 0);
            VersionMinor = (int?)root.Attribute("VersionMinor") ?? 0;
            VersionBuild = (int?)root.Attribute("VersionBuild") ?? 0;
            DisplayName = (string)root.Attribute("DisplayName");
            Parameters = new ParameterCollection(root);
            Components = new ComponentCollection(root.Elements("Component").Select(e => new Component(e)));
        }

        /// <summary>Identity and major version.</summary>
        public PackageDefinition Definition { get; }

        /// <summary>Minor version.</summary>
        public int VersionMinor { get; }

        /// <summary>Build number.</summary>
        public int VersionBuild { get; }

        /// <summary>The product name users see.</summary>
        public string DisplayName { get; }

        /// <summary>The package's parameters.</summary>
        public ParameterCollection Parameters { get; }

        /// <summary>The package's components.</summary>
        public ComponentCollection Components { get; }

        /// <summary>
        /// Reads the definition beside the assembly that calls; null when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Package Load()
        {
            return LoadFrom(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location));
        }

        /// <summary>Reads the definition in the folder; null when there is none.</summary>
        internal static Package LoadFrom(string folder)
        {
            var path = Path.Combine(folder, DefinitionFileName);
            if (!File.Exists(path))
            {
                return null;
            }

            return new Package(XDocument.Load(path).Root);
        }
    }

    /// <summary>A package's identity.</summary>
    public class PackageDefinition
    {
        internal PackageDefinition(string id, int versionMajor)
        {
            Id = id;
            VersionMajor = versionMajor;
        }

        /// <summary>The package id (a GUID).</summary>
        public string Id { get; }

        /// <summary>Major version.</summary>
        public int VersionMajor { get; }
    }
}
