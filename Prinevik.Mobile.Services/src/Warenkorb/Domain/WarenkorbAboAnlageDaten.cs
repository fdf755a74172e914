namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// Extra data that is only needed when the cart holds a subscription.
/// </summary>
public sealed class WarenkorbAboAnlageDaten
{
    /// <summary>
    /// Beginn der gewünschten Geltungsdauer des Abos
    /// </summary>
    public DateTime AboGueltigAb { get; set; }

    /// <summary>
    /// Angaben zum abweichen Aboinhaber / Nutzer, falls der der Nutzer nicht der Warenkorbaussteller ist.
    /// </summary>
    public AbweichenderAboKundeDaten? AbweichenderAboKundeDaten { get; set; }

    /// <summary>
    /// Optional voucher code for the subscription.
    /// </summary>
    public string? GutscheinCode { get; set; }
}
