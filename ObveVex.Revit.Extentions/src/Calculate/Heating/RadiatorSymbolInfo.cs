/*
 * Pairs a Revit family symbol with a power and length value and renders all three as one
 * semicolon-separated text line.
 */
namespace ObveVex.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public Autodesk.Revit.DB.FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(Autodesk.Revit.DB.FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // Accessing symbol.Id throws if symbol is null; numbers use the current culture's
            // default formatting.
            return "symbolId=" + symbol.Id + ";Power=" + Power + ";Length=" + Length;
        }

    }
}
