namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Repräsentiert ein Datenobjekt für die Layout-Übersicht.
/// </summary>
public sealed class PrintLayoutSelection {
    /// <summary>
    /// Layout ID
    /// </summary>
    public int LayoutId { get; set; }

    /// <summary>
    /// Name des Layouts
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gibt die aktuelle Instanz in einer Zeichenfolge wieder.
    /// </summary>
    /// <returns>Der Name.</returns>
    public override string ToString() {
        // Returns null when no name is set, despite the non-null return type.
        return Name!;
    }
}
