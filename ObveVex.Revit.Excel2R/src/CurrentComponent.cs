/*
 * Looks up, once per process, the descriptive and installed records for the component whose id is
 * in CurrentComponentId, using the package records from CurrentPackage, and sets the large image
 * of the main drop-down button. The static constructor runs on first access to any member, so
 * reading Component or calling SetBitmapForMainButton first loads CurrentPackage. If any of the
 * four lookups returns null, it throws. After that throw, the type stays unusable and every later
 * access throws a TypeInitializationException.
 */
using Ac.Products;
using ObveVex.Revit.Excel2R.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace ObveVex.Revit.Excel2R
{
    class CurrentComponent
    {
        static CurrentComponent()
        {
            if (CurrentPackage.Package == null)
            {
                throw new Exception(string.Format(Ac.Mui.Localization.GetString("messageFailedLoadInfoForSoft"), CurrentComponentId.Id));
            }

            Component = CurrentPackage.Package.Components.GetComponent(CurrentComponentId.Id);

            if (Component == null)
            {
                throw new Exception(string.Format(Ac.Mui.Localization.GetString("messageSoftNotFoundInPackage"), CurrentComponentId.Id, CurrentPackage.Package.Definition.Id));
            }

            if (CurrentPackage.InstalledPackage == null)
            {
                throw new Exception(string.Format(Ac.Mui.Localization.GetString("messageFailedLoadInstalledInfoForSoft"), CurrentComponentId.Id));
            }

            InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(CurrentComponentId.Id);

            if (InstalledComponent == null)
            {
                throw new Exception(string.Format(Ac.Mui.Localization.GetString("messageInstalledSoftNotFoundInPackage"), CurrentComponentId.Id, CurrentPackage.InstalledPackage.Id));
            }
        }

        public static Component Component;

        public static InstalledComponent InstalledComponent;

        internal static void SetBitmapForMainButton(ObveVex.Revit.MenuBuilder.DropDownButton mainButton, bool update)
        {
            // The embedded resource is assigned first, so the button keeps an image when the
            // parameter is missing, the file is absent or loading fails. Every exception in the
            // block below is swallowed.
            mainButton.LargeImage = Resources.E2R;
            try
            {
                var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The value is a file name relative to the folder that holds this assembly.
                var imgPath = Component.Parameters.GetValue("ImageFileName");
                if (imgPath != null)
                {
                    var pathImg = Path.Combine(path, imgPath);
                    if (File.Exists(pathImg))
                    {
                        mainButton.LargeImage = new Bitmap(pathImg);
                    }
                }
            }
            catch
            {
            }

            // With update set, the update icon is added to whichever image was chosen above. Any
            // exception there is ignored.
            if (update)
            {
                try
                {
                    var imgBit = mainButton.LargeImage;
                    // imgBit is passed by ref, so the helper can hand back a different image. That
                    // image is copied into a new Bitmap before it is assigned.
                    Utilities.ImageUtils.AddUpdateImage(ref imgBit, Resources.RecommendedUpdate32);
                    mainButton.LargeImage = new Bitmap(imgBit);
                }
                catch
                {
                }
            }
        }
    }
}
