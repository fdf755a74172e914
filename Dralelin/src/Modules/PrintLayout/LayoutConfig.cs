namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Konfiguration von Layouts - immer nur ein Datensatz
/// Wird nur im Designer benutzt. Damit kann man sich die momentan zur Verfügung stehenden Paraeter ansehen
/// Nach dem Speichern werden die Layouts neu erstellt.
/// </summary>
public sealed class LayoutConfig : DbEntity<int>
{
    /// <summary>Default Breite vom Layout - wird verwendet, wenn im Ticket-Layout keine Breite angegeben wird</summary>
    public int DefaultLayoutWidth { get; set; }
    /// <summary>Default Höhe vom Layout</summary>
    public int DefaultLayoutHeight { get; set; }
    /// <summary>Font auf dem gedruckt wird bzw. auf das umgestellt wird, falls ein unbekannter Font zur Anwendung kommt.</summary>
    public string DefaultFontname { get; set; }
    /// <summary>Default Fontsize</summary>
    public int DefaultFontsize { get; set; }
    /// <summary>Design-Modus: Grafik oder Text</summary>
    public LayoutMode Mode { get; set; }

    /// <summary>
    /// Konstruktor
    /// Defaultwerte
    /// </summary>
    public LayoutConfig()
    {
        // Defaults apply only until stored values overwrite them; DefaultLayoutWidth is used when
        // a ticket layout gives no width of its own.
        DefaultLayoutWidth = 384;
        DefaultLayoutHeight = 264;
        // Unknown fonts fall back to this name, so it must be a font present on every printing
        // terminal.
        DefaultFontname = "Arial";
        DefaultFontsize = 16;
        Mode = LayoutMode.Graphics;
    }
}
