/*
 * Canvases draw with the SKPaint passed to the constructor, which GetNativePaint returns, not with
 * this instance's inherited SKPaint settings.
 */
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public class PrinevikPaint : SKPaint, IPrinevikPaint
{
    private readonly SKPaint skiaPaint;

    public PrinevikPaint(SKPaint paint)
    {
        skiaPaint = paint;
    }

    public object GetNativePaint()
    {
        return skiaPaint;
    }
}
