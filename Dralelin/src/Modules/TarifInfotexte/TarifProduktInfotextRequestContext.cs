namespace Dralelin.Modules.TarifInfotexte;

/// <summary>
/// Key for loading the info text of one product: group, type and product code, plus client.
/// </summary>
public sealed class TarifProduktInfotextRequestContext
{
    /// <summary>
    /// Gets or sets the ProduktGruppeKode.
    /// </summary>
    /// <value>The ProduktGruppeKode.</value>
    public int ProduktGruppeKode { get; set; }

    /// <summary>
    /// Gets or sets the ProduktArtKodeAb.
    /// </summary>
    /// <value>The ProduktArtKodeAb.</value>
    public int ProduktArtKodeAb { get; set; }

    /// <summary>
    /// Gets or sets the ProduktKode.
    /// </summary>
    /// <value>The ProduktKode.</value>
    public int ProduktKode { get; set; }

    /// <summary>
    /// Gets or sets the MandantId.
    /// </summary>
    /// <value>The MandantId.</value>
    public int MandantId { get; set; }
}
