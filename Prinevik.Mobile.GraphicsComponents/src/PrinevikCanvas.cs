/*
 * Forwards each drawing call to a wrapped SKCanvas, unwrapping arguments on the way. Bitmaps and
 * paints are cast back from their native objects to SKBitmap and SKPaint, and colors are rebuilt
 * as SKColor. Transforms accumulate on the Skia canvas and affect only draws issued after them, so
 * Scale, Translate or RotateDegrees must come before the drawing they should move.
 */
using System;
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public sealed class PrinevikCanvas : IPrinevikCanvas
{
    private readonly SKCanvas skiaCanvas;

    public PrinevikCanvas(SKCanvas canvas)
    {
        skiaCanvas = canvas;
    }

    public void DrawBitmap(IPrinevikBitmap bitmap, int x, int y, IPrinevikPaint paint)
    {
        // The casts need the bitmap and paint to come from the Skia-backed implementations; any
        // other native object fails with InvalidCastException.
        skiaCanvas.DrawBitmap((SKBitmap)bitmap.GetNativeBitmap(), x, y, (SKPaint)paint.GetNativePaint());
    }

    public void Scale(float sx, float sy)
    {
        skiaCanvas.Scale(sx, sy);
    }

    public void Translate(float dx, float dy)
    {
        skiaCanvas.Translate(dx, dy);
    }

    public void RotateDegrees(float degrees)
    {
        // In Skia's y-down coordinates, positive degrees turn clockwise around the current origin.
        skiaCanvas.RotateDegrees(degrees);
    }

    public void Clear(IPrinevikColor color)
    {
        // Each channel must be 0 to 255; Convert.ToByte throws OverflowException otherwise, for
        // example for a Red of 256.
        skiaCanvas.Clear(new SKColor(Convert.ToByte(color.Red), Convert.ToByte(color.Green), Convert.ToByte(color.Blue), Convert.ToByte(color.Alpha)));
    }

    public void Dispose()
    {
        // Disposes the Skia canvas itself, not only this wrapper.
        skiaCanvas.Dispose();
    }

    public void DrawRect(float left, float top, float right, float bottom, IPrinevikPaint paint)
    {
        // Takes edges, not width and height: left 10 with right 50 gives a rectangle 40 units
        // wide.
        skiaCanvas.DrawRect(new SKRect(left, top, right, bottom), (SKPaint)paint.GetNativePaint());
    }

    public void DrawLine(float x0, float y0, float x1, float y1, IPrinevikPaint paint)
    {
        skiaCanvas.DrawLine(x0, y0, x1, y1, (SKPaint)paint.GetNativePaint());
    }

    public void DrawText(string text, float x, float y, IPrinevikPaint paint)
    {
        // x, y is the baseline anchor, and the paint's TextAlign decides how x is used; with
        // Center, the text is centered on x.
        skiaCanvas.DrawText(text, x, y, (SKPaint)paint.GetNativePaint());
    }
}
