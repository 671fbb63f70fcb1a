/*
 * Holds one framing dimension's measure line, Revit references, direction, flip flag and category,
 * with helpers to move the line and detect sloped framing.
 */
namespace ObveVex.Revit.FramingDimensioning.BusinessLogic.Measure;

using System.Collections.Generic;

using Autodesk.Revit.DB;

using ObveVex.Geometry.Extensions;

using Enums;

public class MeasurementBase
{
    #region Sloped Member Measurement Directions.

    public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }

    public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }

    #endregion

    /// <summary>
    /// Indicate whether the dimension needs to be flipped.
    /// </summary>
    public bool FlipDimension { get; set; }

    public virtual Line MeasureLine { get; set; }

    public virtual ReferenceArray References { get; set; }

    public virtual Dictionary<string, Reference> DuplicateReferences { get; set; }

    public virtual XYZ Direction { get; set; }

    public MeasurementCategory MeasurementCategoryType { get; set; }

    public string Tag { get; set; }

    public MeasurementBase()
    {
        Initialize();
    }

    /// <summary>
    /// Gives each new measurement empty reference collections and a zero direction, so callers can
    /// add references without null checks.
    /// </summary>
    private void Initialize()
    {
        References = new ReferenceArray();
        DuplicateReferences = new Dictionary<string, Reference>();
        Direction = XYZ.Zero;
    }

    /// <summary>
    /// Move measurement measure line to the specified point.
    /// </summary>
    public virtual void MoveTo(XYZ point)
    {
        // Replaces the line with the one the MoveTo extension returns; MeasureLine must be set
        // first.
        MeasureLine = MeasureLine.MoveTo(point);
    }

    public bool IsSlopedStrFraming()
    {
        // True only for the Sloped category; other categories return false.
        return MeasurementCategoryType == MeasurementCategory.Sloped;
    }
}
