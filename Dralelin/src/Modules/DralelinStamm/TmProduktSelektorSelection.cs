namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Auswahl eines ÖPNV/ANW Selektors für das Dropdown in der GUI.
/// </summary>
public sealed record class TmProduktSelektorSelection
{
    public string Selektor { get; set; }

    /// <summary>
    /// Being a record class, equality is by the value of Selektor; the display text is the selector
    /// alone.
    /// </summary>
    public override string ToString()
    {
        return Selektor;
    }
}
