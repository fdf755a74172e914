namespace Dralelin.Modules.Druck;

/// <summary>
/// Mergedokument
/// </summary>
public class EinzelfahrtPapierTicketMergeDokument : BaseMergeDokument
{
    #region Texteinfügungen im Dokument

    /// <summary>
    /// Abfahrtsort
    /// </summary>
    public string? AbfahrtsortName { get; set; }

    /// <summary>
    /// Ankunftsort
    /// </summary>
    public string? AnkunftsortName { get; set; }

    /// <summary>
    ///  Reisedatum
    /// </summary>
    public string? Reisedatum { get; set; }

    /// <summary>
    /// AbfahrtUhrzeit
    /// </summary>
    public string? AbfahrtUhrzeit { get; set; }

    /// <summary>
    /// Linie
    /// </summary>
    public string? Linie { get; set; }

    /// <summary>
    /// FahrtzeitInMinuten
    /// </summary>
    public string? FahrtzeitInMinuten { get; set; }

    /// <summary>
    /// PapierticketBelegnummer
    /// </summary>
    public string? PapierticketBelegnummer { get; set; }

    /// <summary>
    /// PapierticketRechnungZeile
    /// </summary>
    public string? PapierticketRechnungZeile { get; set; }

    /// <summary>
    /// FahrtInfotext
    /// </summary>
    public string? FahrtInfotext { get; set; }

    /// <summary>
    /// TablePersonenArtZeilen
    /// </summary>
    public string TablePersonenArtZeilen { get; set; } = "PAPIERTICKET_PERSONENART_ZEILEN";

    /// <summary>
    /// Barcode Einzelfahrt-Papierticket
    /// </summary>
    public string BarcodeEinzelfahrtPapierTicket { get; set; } = "BARCODE";
    #endregion

}
