using System.Drawing;
using Dralelin.Modules.PrintLayout;


namespace Dralelin.Modules.Druck;

/// <summary>
/// Layout Field that handles the styling of text in Rows (and Tables).
/// Alias "Font Field" for backwards-compatibility.
/// </summary>
public sealed class LayoutFont {
    public Font TtfFont { get; }
    public string FontName { get; }
    public float FontSize { get; }
    public FontStyle FontStyle { get; }
    public LayoutMode LayoutMode { get; }

    /// <summary>
    /// Graphics-mode constructor: the TTF font is supplied ready-made, and the name, size and style
    /// are kept alongside it so both layout paths can read the same properties.
    /// </summary>
    public LayoutFont(Font ttfFont, string textFontName, float fontSize, FontStyle fontStyle) {
        TtfFont = ttfFont;
        FontName = textFontName;
        FontSize = fontSize;
        FontStyle = fontStyle;

        LayoutMode = LayoutMode.Graphics;
    }

    /// <summary>
    /// Text-mode constructor: TtfFont stays null here, so callers must check LayoutMode before
    /// using it.
    /// </summary>
    public LayoutFont(string textFontName, float fontSize, FontStyle fontStyle, LayoutMode layoutMode) {
        FontName = textFontName;
        FontSize = fontSize;
        FontStyle = fontStyle;
        LayoutMode = layoutMode;
    }

    #region Get instance
    /// <summary>
    /// Builds a <see cref="LayoutFont"/> from its parts.
    /// </summary>
    /// <param name="fontName">Eg. TimesNewRomanPSMT</param>
    /// <param name="fontSize">Eg. 12</param>
    /// <param name="fontstyle">Eg. <code>B</code>, <code>BI</code>, <code>I</code></param>
    /// <returns></returns>
    public static LayoutFont? GetLayoutFont(string fontName, float fontSize, string fontstyle, LayoutMode layoutMode) {
        // An empty name, a zero size or an empty style code yields null instead of a font.
        if (fontName.Length == 0 || fontSize == 0 || fontstyle.Length == 0) {
            return null;
        }

        var font_style = FontStyle.Regular;

        // Any code other than "I", "B" or "BI", such as "R" or "b", falls back to Regular.
        switch (fontstyle) {
            case "I":
                font_style = FontStyle.Italic;
                break;
            case "B":
                font_style = FontStyle.Bold;
                break;
            case "BI":
                font_style = FontStyle.Bold | FontStyle.Italic;
                break;
        }

        // With a scale of 1 the TTF size equals fontSize, e.g. 12 stays 12.
        float font_scale = 1;

        return layoutMode != LayoutMode.Graphics
            ? new LayoutFont(fontName, fontSize, font_style, layoutMode)
            // Build TTF font to be used by graphics layouter
            : new LayoutFont(new Font(fontName, fontSize / font_scale, font_style), fontName, fontSize, font_style);
    }
    #endregion
}
