/*
 * Describes the plane a framing member end is lengthened to, together with how that lengthening
 * was decided and an optional bag of extra serializable settings. The plane comes either as a
 * ready Plane or from a normal and origin. A static helper builds an instance offset along a
 * normal. Settings stay null until the first SetSetting call.
 */
using Autodesk.Revit.DB;
using ObveVex.Common.DynamicTrace;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.AlignTo;
using ObveVex.Revit.Extensions.Selection;
using ObveVex.Revit.Extensions.Selection.Filters;
using ObveVex.Revit.FramingDimensioning.Classes.Filters.Abstract;
using ObveVex.Revit.FramingDimensioning.Classes.Filters.WallElements.Studs;
using ObveVex.Revit.FramingDimensioning.Services;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.StudsBuilder.Model;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
using ObveVex.Wpf.Extensions.Forms;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using ObveVex.BimCore.Extentions;
using ObveVex.Revit.Extensions.Utilities;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;

public class EndLengthen
{
    /// <summary>
    /// Mutable, unlike Plane, so the lengthening kind can change after construction.
    /// </summary>
    public EndLengthenType LengthenType;
    /// <summary>
    /// Assigned only in the constructors; to move the end, create a new instance.
    /// </summary>
    public readonly Plane Plane;
    public AdditionalSerializableSettingsBase Settings { get; set; }
    public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        Plane = plane;
        LengthenType = lengthenType;
    }
    public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        Plane = Plane.CreateByNormalAndOrigin( normal, origin );
        LengthenType = lengthenType;
    }
    /// <summary>
    /// Always returns a new instance, with its plane origin at origin + normal * distance. For
    /// example, normal (1,0,0), origin (0,0,0) and distance 2 give origin (2,0,0). A non-unit
    /// normal scales the offset by its length.
    /// </summary>
    public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
    {
        return new EndLengthen(normal, origin + ( normal * distance ), EndLengthenType.ExternallyLengthenedByOtherElements);
    }
    public void SetSetting<T>(string key, T value)
    {
        // Lazily creates the settings holder, so later calls reuse the same instance.
        Settings ??= new AdditionalSerializableSettingsBase();
        Settings.SetSerializedSetting(key, value);
    }
}
