/*
 * Checks RadiatorSymbolInfo's text; the plain element made first takes id 1, so the symbol's id is
 * 2.
 */
using Autodesk.Revit.DB;
using TeltaLix.Revit.Extentions.Calculate.Heating;
using Xunit;

namespace TeltaLix.Tests;

public class ElementRecordTests
{
    [Fact]
    public void RadiatorTextShowsTheSymbolIdPowerAndLength()
    {
        var model = new Document();
        new Element(model);
        var symbol = new FamilySymbol(model);

        Assert.Equal("symbolId=2;Power=500;Length=2", new RadiatorSymbolInfo(symbol, 500, 2).ToString());
    }
}
