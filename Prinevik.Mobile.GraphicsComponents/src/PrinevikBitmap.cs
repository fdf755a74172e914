/*
 * Wraps a SkiaSharp bitmap so callers see only IPrinevikBitmap. Pixel reads are converted into
 * PrinevikColor, and the raw SKBitmap is handed back to canvases and surfaces that cast it.
 */
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public class PrinevikBitmap : IPrinevikBitmap
{
    private readonly SKBitmap skiaBitmap;

    public int Width => skiaBitmap.Width;

    public int Height => skiaBitmap.Height;

    public PrinevikBitmap(SKBitmap bitmap)
    {
        skiaBitmap = bitmap;
    }

    /// <summary>
    /// i is the x column and j the y row, passed straight to SKBitmap.GetPixel.
    /// </summary>
    public IPrinevikColor GetPixelColor(int i, int j)
    {
        return new PrinevikColor(skiaBitmap.GetPixel(i, j));
    }

    /// <summary>
    /// Returns the SKImageInfo (size, color type, alpha type) boxed as object; this method is not
    /// part of IPrinevikBitmap.
    /// </summary>
    public object GetNativeBitmapInfo()
    {
        return skiaBitmap.Info;
    }

    public object GetNativeBitmap()
    {
        return skiaBitmap;
    }
}
