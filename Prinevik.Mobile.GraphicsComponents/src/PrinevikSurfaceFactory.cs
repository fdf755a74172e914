/*
 * Creates Skia-backed surfaces that either draw into caller-owned pixel memory or allocate a
 * raster surface shaped like an existing bitmap.
 */
using System;
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public class PrinevikSurfaceFactory : IPrinevikSurfaceFactory
{
    public IPrinevikSurface Create(int widht, int height, IntPtr pixels, int rowBytes)
    {
        // Pixels are treated as RGBA at 4 bytes each with premultiplied alpha. rowBytes must cover
        // a full row, so a width of 100 needs at least 400, and the memory must outlive the
        // surface.
        return new PrinevikSurface(SKSurface.Create(widht, height, SKColorType.Rgba8888, SKAlphaType.Premul, pixels, rowBytes));
    }

    public IPrinevikSurface Create(IPrinevikBitmap prinevikBitmap)
    {
        // Only the bitmap's SKImageInfo (size, color type and alpha type) is used; the surface
        // allocates its own pixels, so drawing on it does not write into the bitmap.
        return new PrinevikSurface(SKSurface.Create(((SKBitmap)prinevikBitmap.GetNativeBitmap()).Info));
    }
}
