namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Selektions Felder für Mandanten
/// </summary>
public sealed class AtrMandantSelection
{
    /// <summary>
    /// ToString shows only the label, for lists.
    /// </summary>
    public int MandantId { get; set; }

    public string Bezeichnung { get; set; }

    public override string ToString()
    {
        return Bezeichnung;
    }
}
