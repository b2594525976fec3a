/*
 * Checks ColorRGB's conversion between HSL and Color, including hue wrap-around, alpha, and the
 * hue, saturation and lightness read back from a Color.
 */
using System;
using System.Drawing;
using TeltaLix.Utilities.ColorUtilities;
using Xunit;

namespace TeltaLix.Tests;

public class ColorConversionTests
{
    [Theory]
    [InlineData(0, 255, 128, 0)]
    [InlineData(1, 128, 255, 0)]
    [InlineData(2, 0, 255, 128)]
    [InlineData(3, 0, 128, 255)]
    [InlineData(4, 128, 0, 255)]
    [InlineData(5, 255, 0, 128)]
    public void FromHslCoversEveryHueSector(int sector, int r, int g, int b)
    {
        // Takes the middle of each sixth of the hue circle: sector 0 gives hue 1/12, or 30
        // degrees, so green is half of 255, which is 127.5, hence the range of one either way.
        var color = ColorRGB.FromHSL((sector + 0.5) / 6, 1, 0.5);

        Assert.InRange(color.R, r - 1, r + 1);
        Assert.InRange(color.G, g - 1, g + 1);
        Assert.InRange(color.B, b - 1, b + 1);
        Assert.Equal(255, color.A);
    }

    [Fact]
    public void HueOfOneGivesTheColourOfHueZero()
    {
        Color color = ColorRGB.FromHSL(1, 1, 0.5);

        Assert.Equal((Color)ColorRGB.FromHSL(0, 1, 0.5), color);
    }

    [Fact]
    public void HslOfAConvertedColourMatchesTheRgbValues()
    {
        // Pure blue with alpha 200 gives hue 240/360 = 2/3.
        var rgb = (ColorRGB)Color.FromArgb(200, 0, 0, 255);

        Assert.Equal(2 / 3f, rgb.H, 3);
        Assert.Equal(1f, rgb.S, 3);
        Assert.Equal(0.5f, rgb.L, 3);
        Assert.Equal(Color.FromArgb(200, 0, 0, 255), (Color)rgb);
    }

    [Fact]
    public void NegativeAlphaOverflows()
    {
        Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0, 1, 0.5, -0.5));
    }
}
