// Stand-in for the Revit API (RevitAPI.dll): unit systems and format options, as values.
namespace Autodesk.Revit.DB
{
    /// <summary>The unit system a document shows.</summary>
    public enum DisplayUnit
    {
        METRIC
    }

    /// <summary>Unit systems: only metric is asked for.</summary>
    public enum UnitSystem
    {
        Metric
    }

    /// <summary>An identifier of a unit, spec or symbol.</summary>
    public class ForgeTypeId
    {
        public ForgeTypeId(string typeId)
        {
            TypeId = typeId;
        }

        public string TypeId { get; }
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
        }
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

        public ForgeTypeId GetUnitTypeId() => _unitTypeId;
    }

    /// <summary>Conversions between Revit's internal units (feet) and display units.</summary>
    public static class UnitUtils
    {
        /// <summary>Converts a length in feet to the unit; only millimetres are known here.</summary>
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId)
        {
            if (unitTypeId?.TypeId != UnitTypeId.Millimeters.TypeId)
            {
                throw new System.ArgumentException("The stand-in converts to millimetres only.", nameof(unitTypeId));
            }

            return value * 304.8;
        }
    }
}
