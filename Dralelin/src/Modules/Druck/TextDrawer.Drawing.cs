/*
 * Measures and draws layout text in one of two modes: TrueType fonts through System.Drawing, or
 * raster fonts whose glyphs are fixed-size cells in a bitmap. In raster mode a font is picked by
 * name and bold flag, and each character's cell is found through chars1252 and copied to the
 * target. Static items are drawn black; other items get the blue brush or the
 * imageAttributesBlackToBlue attributes.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Dralelin.Modules.PrintLayout;

namespace Dralelin.Modules.Druck;

public sealed partial class TextDrawer
{
    private static readonly SolidBrush BrushBlack = new(Color.Black);
    private static readonly SolidBrush BrushBlue = new(Color.Blue);

    public void MeasureString(string text, LayoutFont layoutFont, out int width, out int height)
    {
        // An empty or null text is measured as "XXX", so an empty field still gets a usable,
        // non-zero box.
        var textWithContent = string.IsNullOrEmpty(text) ? "XXX" : text;
        if (layoutMode == LayoutMode.Ttf)
        {
            var measureResult = graphics.MeasureString(textWithContent, layoutFont.TtfFont);
            width = (int)measureResult.Width;
            height = (int)measureResult.Height;
        }
        else
        {
            var rasterTextFont = GetRasterTextFont(layoutFont);
            if (rasterTextFont != null)
            {
                // Width is cell width times character count, e.g. CharWidth 8 and "Hallo" give 40;
                // height is one cell.
                width = rasterTextFont.CharWidth*textWithContent.Length;
                height = rasterTextFont.CharHeight;
            }
            else
            {
                // When no raster font matches the name and bold flag, a fixed 100 by 50 box is
                // returned.
                width = 100;
                height = 50;
            }
        }
    }

    public void DrawString(string text, float textSize, Graphics graphics, LayoutFont layoutFont, LayoutItemType itemType,
        int posX, int posY)
    {
        if (layoutMode == LayoutMode.Ttf)
        {
            var font = new Font("Arial", textSize * 0.9f);
            var textBrush = itemType == LayoutItemType.Static ? BrushBlack : BrushBlue;
            graphics.DrawString(text, font, textBrush, posX, posY);
        }
        else
        {
            var font = GetRasterTextFont(layoutFont);
            var rasterTextFontBitmap = font?.Bitmap;
            if (rasterTextFontBitmap != null)
            {
                var charWidth = font!.CharWidth;
                var charHeight = font.CharHeight;

                var charPosXDest = posX;
                // Draws one cell per character and moves right by the cell width; without a
                // matching font or bitmap, nothing is drawn.
                foreach (var chr in text)
                {
                    GetCharPosInBitmap(font, chr, out var charPosXSrc, out var charPosYSrc);
                    graphics.DrawImage(rasterTextFontBitmap, new Rectangle(charPosXDest, posY, charWidth, charHeight),
                        charPosXSrc, charPosYSrc, charWidth, charHeight, GraphicsUnit.Pixel,
                        itemType == LayoutItemType.Static ? null : imageAttributesBlackToBlue);
                    charPosXDest += charWidth;
                }
            }
        }
    }

    private static void GetCharPosInBitmap(RasterTextFont rasterTextFont, char character, out int charPosXSrc,
        out int charPosYSrc)
    {
        var charWidth = rasterTextFont.CharWidth;
        var charHeight = rasterTextFont.CharHeight;

        var charsInLOneLine = rasterTextFont.CharsInLOneLine;

        // Characters not found fall back to index 0, the first cell.
        var index = chars1252.IndexOf(character, StringComparison.Ordinal);
        if (index < 0)
        {
            index = 0;
        }

        // Cells run row by row: with 16 per line, index 35 is column 3, row 2, so 8x12 cells give
        // the source (24, 24).
        var charPosX = index % charsInLOneLine;
        var charPosY = index / charsInLOneLine;

        charPosXSrc = charPosX * charWidth;
        charPosYSrc = charPosY * charHeight;
    }

    private static RasterTextFont? GetRasterTextFont(LayoutFont layoutFont)
    {
        // Bold means FontStyle equals exactly Bold, so Bold combined with Italic looks for a
        // non-bold font; returns null when nothing matches.
        return rasterTextFonts.FirstOrDefault(x =>
            x.Name == layoutFont.FontName && x.IsBold == (layoutFont.FontStyle == FontStyle.Bold));
    }
}
