/*
 * Checks that RadiatorSymbolInfo's text form joins symbol id, power and length as
 * semicolon-separated key=value pairs.
 */
using Autodesk.Revit.DB;
using GarroRio.Revit.Extentions.Calculate.Heating;
using Xunit;

namespace Tests.RevitExtentions;

public class RadiatorSymbolInfoTests
{
    [Fact]
    public void ToStringCarriesIdPowerAndLength()
    {
        var symbol = new FamilySymbol();
        var info = new RadiatorSymbolInfo(symbol, 1500, 800);
        Assert.Equal($"symbolId={symbol.Id.IntegerValue};Power=1500;Length=800", info.ToString());
    }
}
