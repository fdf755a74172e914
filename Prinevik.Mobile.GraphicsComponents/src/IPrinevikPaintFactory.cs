/*
 * Builds paints from a color string and a stroke width. Overloads add stroke or fill mode, text
 * size with alignment, or a typeface chosen by character code or by family name.
 */
namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikPaintFactory
{
    IPrinevikPaint CreateNew();
    IPrinevikPaint CreateNew(string color, int strokeWidht, bool isStroke);
    IPrinevikPaint CreateNew(string color, int strokeWidht, float textSize, PrinevikAlign align);
    IPrinevikPaint CreateNew(string color, int strokeWidht, float textSize, int typefaceMatchCharacter);
    IPrinevikPaint CreateNew(string color, int strokeWidht, float textSize, string typefaceFamilyName);
}
