/*
 * Wraps an SKSurface: drawing goes through the Canvas wrapper, Snapshot captures the current
 * pixels as an image for encoding, and Dispose releases the Skia surface.
 */
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;

public class PrinevikSurface : IPrinevikSurface
{
    private readonly SKSurface skiaSurface;

    public IPrinevikCanvas Canvas
    {
        get
        {
            // Each read builds a new PrinevikCanvas over the same Skia canvas, so draws made
            // through different reads land on the same pixels.
            return new PrinevikCanvas(skiaSurface.Canvas);
        }
    }

    public PrinevikSurface(SKSurface surface)
    {
        skiaSurface = surface;
    }

    public IPrinevikImage Snapshot()
    {
        // Captures what has been drawn so far; later draws do not change the returned image.
        return new PrinevikImage(skiaSurface.Snapshot());
    }

    public void Dispose()
    {
        skiaSurface.Dispose();
    }
}
