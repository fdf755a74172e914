namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// Cart sent in both purchase steps.
/// </summary>
public sealed class Warenkorb
{
    /// <summary>
    /// Id des Mandanten
    /// </summary>
    public required int MandantId { get; set; }

    /// <summary>
    /// Id des Kunden
    /// </summary>
    public required int KundenNummer { get; set; }

    /// <summary>
    /// Only set when the purchase was started by another app.
    /// </summary>
    public string? AufrufDurchExterneAppId { get; set; }

    /// <summary>
    /// Zahlungsinformationen
    /// </summary>
    public WarenkorbPayment? WarenkorbPayment { get; set; }

    /// <summary>
    /// Produktelemente des Warenkorbs
    /// </summary>
    public required List<WarenkorbItem> WarenkorbItems { get; set; }

    /// <summary>
    /// Weiter Daten, falls das Angegebene Produkt ein Abo ist
    /// </summary>
    public WarenkorbAboAnlageDaten? WarenkorbAboAnlageDaten { get; set; }
}
