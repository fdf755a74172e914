using Dralelin.Infrastructure.DataObjects;

namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Schrift
/// </summary>
public sealed class TextFont : DbEntity<int> {
    /// <summary>
    /// Text Schrift ID
    /// </summary>
    public int TextFontId { get; set; }

    /// <summary>
    /// Name der Schriftart (z.B. Arial)
    /// </summary>
    public string? Name { get; set; }
}
