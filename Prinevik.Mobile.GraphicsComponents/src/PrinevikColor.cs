/*
 * Immutable color backed by an SKColor, built either from an existing Skia color or from four int
 * channels. Each getter widens the stored byte to int, so values read back are always 0 to 255.
 */
using System;
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public partial class PrinevikColor : IPrinevikColor
{
    private readonly SKColor skiaColor;

    public PrinevikColor(SKColor color)
    {
        skiaColor = color;
    }

    public int Red => skiaColor.Red;
    public int Green => skiaColor.Green;
    public int Blue => skiaColor.Blue;
    public int Alpha => skiaColor.Alpha;

    public PrinevikColor(int red, int green, int blue, int alpha)
    {
        // Convert.ToByte throws OverflowException for a channel outside 0 to 255, such as -1 or
        // 300, instead of clamping it.
        skiaColor = new SKColor(Convert.ToByte(red), Convert.ToByte(green), Convert.ToByte(blue), Convert.ToByte(alpha));
    }
}
