/*
 * Drawing target with transform calls (scale, translate, rotate) and calls that draw bitmaps,
 * rectangles, lines and text or clear the canvas. Every draw takes a paint that carries its style,
 * and disposing the canvas releases the underlying canvas.
 */
using System;

namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikCanvas : IDisposable
{
    void DrawBitmap(IPrinevikBitmap bitmap, int x, int y, IPrinevikPaint paint);
    void Scale(float sx, float sy);
    void Translate(float dx, float dy);
    void RotateDegrees(float degrees);
    void Clear(IPrinevikColor color);
    void DrawRect(float left, float top, float right, float bottom, IPrinevikPaint paint);
    void DrawLine(float x0, float y0, float x1, float y1, IPrinevikPaint paint);
    void DrawText(string text, float x, float y, IPrinevikPaint paint);
}
