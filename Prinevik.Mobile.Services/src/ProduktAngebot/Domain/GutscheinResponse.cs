namespace Prinevik.Mobile.Services.ProduktAngebot.Domain;

/// <summary>
/// Result of a voucher check.
/// </summary>
public sealed class GutscheinResponse
{
    public GutscheinCheckResult Result { get; set; }

    /// <summary>
    /// Weitere Daten, falls die Result = GutscheinCheckResult.BedingungVerletzt gilt
    /// </summary>
    public UebergeordneterVertrag? UebergeordneterVertrag { get; set; }
    
    /// <summary>
    /// Error text from the check, if any.
    /// </summary>
    public string? ErrorMessage { get; set; }

    /// <summary>
    /// Price in cent that remains to be paid after the voucher.
    /// </summary>
    public int RestPreisInCent { get; set; }
}
