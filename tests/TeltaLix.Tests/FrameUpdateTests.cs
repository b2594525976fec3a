/*
 * Checks IsTopOrBottomSegmentSingleOne across four count pairs, expecting true for (1,0) and (0,1)
 * and false for (1,1) and (2,0).
 */
using TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update;
using Xunit;

namespace TeltaLix.Tests;

public class FrameUpdateTests
{
    [Theory]
    [InlineData(1, 0, true)]
    [InlineData(0, 1, true)]
    [InlineData(1, 1, false)]
    [InlineData(2, 0, false)]
    public void TopOrBottomSegmentIsSingleOnlyWithOneOnOneSide(int left, int right, bool single)
    {
        Assert.Equal(single, new LeftRightManager(left, right).IsTopOrBottomSegmentSingleOne());
    }
}
