/*
 * Holds a Revit family symbol together with a power and a length value, all as public mutable
 * fields.
 */
using Autodesk.Revit.DB;

namespace CybeVel.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        /// <summary>
        /// Stores the arguments as given without checks; ToString later reads symbol.Id, so symbol
        /// must be non-null by then.
        /// </summary>
        public RadiatorSymbolInfo(FamilySymbol symbol,double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        //重写ToString方法来生成调试信息
        public override string ToString() => $"symbolId={symbol.Id};Power={Power};Length={Length}";
    }
}
