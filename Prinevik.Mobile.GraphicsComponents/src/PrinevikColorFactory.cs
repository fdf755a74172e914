/*
 * Parses hex codes through SKColor.Parse; "#FF0000" gives red 255, green 0, blue 0.
 */
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public class PrinevikColorFactory : IPrinevikColorFactory
{
    public IPrinevikColor CreateColor(string hexCode)
    {
        return new PrinevikColor(SKColor.Parse(hexCode));
    }
}
