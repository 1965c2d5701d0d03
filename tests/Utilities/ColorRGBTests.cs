/*
 * Checks HSL-to-RGB conversion and reading hue, saturation and lightness back from a colour, with
 * components scaled 0 to 1.
 */
using GarroRio.Utilities.ColorUtilities;
using Xunit;

namespace Tests.Utilities;

public class ColorRGBTests
{
    [Fact]
    public void FromHSLFollowsItsExample()
    {
        // Hue 0.25 is 90 degrees; with full saturation and half lightness that gives red 0.5
        // (127.5, rounded to 128), green 1 and blue 0. Alpha defaults to 255.
        var color = ColorRGB.FromHSL(0.25, 1, 0.5);
        Assert.Equal(new byte[] { 128, 255, 0, 255 }, new[] { color.R, color.G, color.B, color.A });
    }

    [Fact]
    public void HueOfOneKeepsLightnessAndAlphaIsClamped()
    {
        // Hue 1.0 wraps to red. Lightness 0.2 gives chroma 0.4, so red is 102. Alpha 3 exceeds 1
        // and is clamped to 255.
        var color = ColorRGB.FromHSLA(1.0, 1, 0.2, 3);
        Assert.Equal(new byte[] { 102, 0, 0, 255 }, new[] { color.R, color.G, color.B, color.A });
    }

    [Fact]
    public void HslReadsBackFromAColour()
    {
        var color = ColorRGB.FromHSL(0.5, 1, 0.5);
        // The third argument compares to three decimal places, allowing rounding from the byte
        // channels.
        Assert.Equal(0.5f, color.H, 3);
        Assert.Equal(1f, color.S, 3);
        Assert.Equal(0.5f, color.L, 3);
    }
}
