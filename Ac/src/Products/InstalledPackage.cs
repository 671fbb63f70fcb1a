using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ac.Products
{
    /// <summary>A package as installed in a folder.</summary>
    public class InstalledPackageBase
    {
        internal InstalledPackageBase(Package package)
        {
            Id = $"{package.Definition.Id} {package.Definition.VersionMajor}.{package.VersionMinor}.{package.VersionBuild}";
            InstalledComponents = new InstalledComponentCollection(
                package.Components.Ids.Select(id => new InstalledComponent(id)));
        }

        /// <summary>The package id with the installed version.</summary>
        public string Id { get; }

        /// <summary>The components installed with it.</summary>
        public InstalledComponentCollection InstalledComponents { get; }
    }

    /// <summary>A component as installed.</summary>
    public class InstalledComponent
    {
        internal InstalledComponent(string id)
        {
            Id = id;
        }

        /// <summary>The component id.</summary>
        public string Id { get; }
    }

    /// <summary>The installed components of an installed package.</summary>
    public class InstalledComponentCollection
    {
        private readonly List<InstalledComponent> _components;

        internal InstalledComponentCollection(IEnumerable<InstalledComponent> components)
        {
            _components = components.ToList();
        }

        /// <summary>The installed component with the id (case ignored), or null.</summary>
        public InstalledComponent GetInstalledComponent(string id)
        {
            return _components.FirstOrDefault(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Finds what of a package is installed.</summary>
    public static class InstalledPackageAnalizer
    {
        /// <summary>
        /// The package installed in the folder of the assembly: read from the definition there,
        /// null when that folder has no definition or one of another package.
        /// </summary>
        public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyPath)
        {
            var installed = Package.LoadFrom(Path.GetDirectoryName(assemblyPath));
            if (installed == null || !string.Equals(installed.Definition.Id, package.Definition.Id, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            return new InstalledPackageBase(installed);
        }
    }
}
