/*
 * Pairs a Revit family symbol with a power and a length, all set by the constructor and printed by
 * ToString as one semicolon-separated line.
 */
using Autodesk.Revit.DB;

namespace GarroRio.Revit.Extentions.Calculate.Heating
{
    /// <summary>
    /// Используется для описания типоразмеров для отопительных приборов
    /// </summary>
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // Reads symbol.Id, so this throws when symbol is null.
            return $"symbolId={symbol.Id};Power={Power};Length={Length}";
        }
    }
}
