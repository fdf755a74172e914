/*
 * Builds Skia paints wrapped in PrinevikPaint. Every overload except the parameterless one turns
 * on antialiasing, parses the color string with SKColor.Parse and copies the int stroke width. The
 * three text overloads add a text size and differ in how they set alignment and typeface.
 */
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public class PrinevikPaintFactory : IPrinevikPaintFactory
{
    public IPrinevikPaint CreateNew()
    {
        // A plain SKPaint with Skia defaults, so antialiasing stays off.
        return new PrinevikPaint(new SKPaint());
    }

    public IPrinevikPaint CreateNew(string color, int strokeWidht, bool isStroke)
    {
        // isStroke false fills shapes; true outlines them at the given width, so 2 draws borders 2
        // units wide.
        return new PrinevikPaint(new SKPaint()
        {
            IsAntialias = true,
            Color = SKColor.Parse(color),
            StrokeWidth = strokeWidht,
            IsStroke = isStroke
        });
    }

    public IPrinevikPaint CreateNew(string color, int strokeWidht, float textSize, PrinevikAlign align)
    {
        // Alignment comes from the caller through GetSKTextAlign, and the typeface stays Skia's
        // default.
        return new PrinevikPaint(new SKPaint()
        {
            IsAntialias = true,
            Color = SKColor.Parse(color),
            StrokeWidth = strokeWidht,
            TextSize = textSize,
            TextAlign = GetSKTextAlign(align)
        });
    }

    public IPrinevikPaint CreateNew(string color, int strokeWidht, float textSize, int typefaceMatchCharacter)
    {
        // The typeface is whichever font the default font manager picks as able to render the
        // given code point, and alignment is fixed to Center.
        return new PrinevikPaint(new SKPaint()
        {
            IsAntialias = true,
            Color = SKColor.Parse(color),
            StrokeWidth = strokeWidht,
            TextSize = textSize,
            Typeface = SKFontManager.Default.MatchCharacter(typefaceMatchCharacter),
            TextAlign = SKTextAlign.Center
        });
    }

    public IPrinevikPaint CreateNew(string color, int strokeWidht, float textSize, string typefaceFamilyName)
    {
        // The typeface is looked up by family name; TextAlign is not set, so Skia's default Left
        // applies.
        return new PrinevikPaint(new SKPaint()
        {
            IsAntialias = true,
            Color = SKColor.Parse(color),
            StrokeWidth = strokeWidht,
            TextSize = textSize,
            Typeface = SKTypeface.FromFamilyName(typefaceFamilyName)
        });
    }

    private SKTextAlign GetSKTextAlign(PrinevikAlign align)
    {
        // Maps each named value one to one; any other value cast into PrinevikAlign, such as
        // (PrinevikAlign)5, falls back to Left.
        return align switch
        {
            PrinevikAlign.Center => SKTextAlign.Center,
            PrinevikAlign.Left => SKTextAlign.Left,
            PrinevikAlign.Right => SKTextAlign.Right,
            _ => SKTextAlign.Left,
        };
    }
}
