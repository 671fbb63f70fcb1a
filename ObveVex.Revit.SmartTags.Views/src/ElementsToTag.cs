/*
 * Holds one Revit view together with the elements to tag in it and the tagging configuration.
 */
using Autodesk.Revit.DB;
using ObveVex.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using ObveVex.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using System.Collections.Generic;

internal class ElementsToTag
{
    public View View { get; set; }
    /// <summary>
    /// No initializer, so this stays null until a caller assigns it.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
