namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Selektions Felder f Länder
/// </summary>
public sealed class AtrLandSelection : CodeLongTextEntity<string>
{
    /// <summary>
    /// Adds the three-letter ISO code to the code and text pair.
    /// </summary>
    public string Iso3 { get; set; }
}
