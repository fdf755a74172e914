namespace Dralelin.Modules.TarifInfotexte;

/// <summary>
/// Key for loading a product group's info text: group code and client.
/// </summary>
public sealed class TarifGruppeInfotextRequestContext
{
    /// <summary>
    /// Gets or sets the ProduktGruppeKode.
    /// </summary>
    /// <value>The ProduktGruppeKode.</value>
    public int ProduktGruppeKode { get; set; }

    /// <summary>
    /// Gets or sets the MandantId.
    /// </summary>
    /// <value>The MandantId.</value>
    public int MandantId { get; set; }
}
