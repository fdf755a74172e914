using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Druck;

/// <summary>
/// EinzelfahrtPapierTicketDruckActionContext
/// </summary>
public sealed class EinzelfahrtPapierTicketDruckActionContext : PrepareDokumentDruckActionContext
{
    /// <summary>
    /// Evtl. Dateinamen, welcher bevorzugt benutzt werden soll
    /// </summary>
    public string? BevorzugterDateiname { get; set; }

    /// <summary>
    /// Dokument mit diesem Dateinamen als Erstellungsbasis laden
    /// </summary>
    public int? DokumentFileId { get; set; }

    #region Text-/Barcodefelder

    /// <summary>
    /// AbfahrtsortName
    /// </summary>
    public string? AbfahrtsortName { get; set; }

    /// <summary>
    /// AnkunftsortName
    /// </summary>
    public string? AnkunftsortName { get; set; }

    /// <summary>
    /// Reisedatum
    /// </summary>
    public DateTime Reisedatum { get; set; }

    /// <summary>
    /// Linie
    /// </summary>
    public string? Linie { get; set; }

    /// <summary>
    /// FahrtzeitInMinuten
    /// </summary>
    public int FahrtzeitInMinuten { get; set; }

    /// <summary>
    /// BarcodeImageData
    /// </summary>
    public byte[]? BarcodeImageData { get; set; }

    /// <summary>
    /// Beleg-/Warenkorbnummer
    /// </summary>
    public string? WarenkorbNummer { get; set; }

    /// <summary>
    /// Warenkorb Saldo
    /// </summary>
    public decimal WarenkorbSaldo { get; set; }

    /// <summary>
    /// evtl. Freitext mit Infos
    /// </summary>
    public string? FahrtInfoText { get; set; }

    /// <summary>
    /// Personenart Bezeichnung, Anzahl, Gesamtpreis
    /// </summary>
    public List<(string, int, decimal)>? PersonenArten { get; set; }
    #endregion
}
