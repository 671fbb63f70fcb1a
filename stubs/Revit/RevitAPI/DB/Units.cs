// Stand-in for the Revit API (RevitAPI.dll): unit systems and format options, as values.
namespace Autodesk.Revit.DB
{
    /// <summary>The unit system a document shows.</summary>
    public enum DisplayUnit
    {
        IMPERIAL,
        METRIC
    }

    /// <summary>Imperial or metric.</summary>
    public enum UnitSystem
    {
        Imperial,
        Metric
    }

    /// <summary>An identifier of a unit, spec or symbol.</summary>
    public class ForgeTypeId
    {
        private readonly string _typeId;

        public ForgeTypeId(string typeId)
        {
            _typeId = typeId;
        }
    }

    /// <summary>Ids of units.</summary>
    public static class UnitTypeId
    {
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");
    }

    /// <summary>Display settings of values.</summary>
    public class Units
    {
        public Units(UnitSystem unitSystem)
        {
            UnitSystem = unitSystem;
        }

        internal UnitSystem UnitSystem { get; }
    }

    /// <summary>How values of one unit are shown.</summary>
    public class FormatOptions
    {
        private readonly ForgeTypeId _unitTypeId;

        public FormatOptions(ForgeTypeId unitTypeId)
        {
            _unitTypeId = unitTypeId;
        }

        /// <summary>The rounding step of displayed values.</summary>
        public double Accuracy { get; set; } = 1;
    }
}
