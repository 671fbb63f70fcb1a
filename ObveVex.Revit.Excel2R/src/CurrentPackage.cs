/*
 * Loads the package description and finds its installed record from the location of this assembly.
 * It also lets callers test that both the package and component records resolved. CurrentPackage
 * fills both of its fields in its static constructor and throws when either comes back null.
 * CurrentComponent reads these fields in its own static constructor.
 */
using Ac.Products;
using System;
using System.Reflection;

namespace ObveVex.Revit.Excel2R
{
    class CheckCurrentPackageAndSoftware
    {
        public static bool Check()
        {
            try
            {
                // Each read forces the static constructors of CurrentPackage and CurrentComponent
                // to run. Any exception they throw lands in the catch below, so the values
                // themselves are never used.
                var subProductId = CurrentPackage.Package.Definition.Id;
                var subProductVersionId = CurrentPackage.InstalledPackage.Id;
                var softProductId = CurrentComponent.Component.Definition.Id;
                var softUniqueIdInner = CurrentComponent.InstalledComponent.Id;
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Ac.Mui.Localization.GetString("messageUnableLoadProduct"));
                Ac.Gui.Forms.ExceptionHandler.Show(ex);
                return false;
            }
        }
    }

    class CurrentPackage
    {
        static CurrentPackage()
        {
            Package = Package.Load();

            if (Package == null)
            {
                throw new Exception(string.Format(Ac.Mui.Localization.GetString("messageFailedLoadInfoForSoft"), CurrentComponentId.Id));
            }

            var currentAssemblyLocation = Assembly.GetExecutingAssembly().Location;
            InstalledPackage = InstalledPackageAnalizer.GetInstalledPackage(Package, currentAssemblyLocation);

            if (InstalledPackage == null)
            {
                throw new Exception(string.Format(Ac.Mui.Localization.GetString("messageFailedLoadInstalledInfoForSoft"), CurrentComponentId.Id));
            }
        }


        public static Package Package;


        public static InstalledPackageBase InstalledPackage;

    }
}
