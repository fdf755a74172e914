namespace Dralelin.Modules.VdvKa.Auftraege;

/// <summary>
/// Block/release order for a single entitlement. The constructor fixes the transaction type, so
/// callers only fill in the entitlement and product keys.
/// </summary>
public sealed class SperrfreigabeAuftragBerechtigung : Auftrag, IAuftragBerechtigung
{
    /// <summary>
    /// Gets or sets the berechtigung nummer.
    /// </summary>
    /// <value>The berechtigung nummer.</value>
    public long BerechtigungNummer { get; set; }

    /// <summary>
    /// Gets or sets the Herausgeber Schlüssel.
    /// </summary>
    /// <value>The Herausgeber Schlüssel.</value>
    public int BerechtigungKvpId { get; set; }

    /// <summary>
    /// Gets or sets the produkt nummer.
    /// </summary>
    /// <value>The produkt nummer.</value>
    public int ProduktNummer { get; set; }

    /// <summary>
    /// Gets or sets the Organisations Schlüssel.
    /// </summary>
    /// <value>The Organisations Schlüssel.</value>
    public long ProduktOrganisationId { get; set; }

    public byte BerSynchronNummer { get; set; }

    public SperrfreigabeAuftragBerechtigung()
    {
        // Every new instance starts as a TXSFREIB transaction. Object initializers run after this,
        // so they can still overwrite the type.
        this.TransaktionsTyp = TransTransaktionsTyp.TXSFREIB;
    }
}
