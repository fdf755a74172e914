#pragma warning disable CS0612, CS1591, CS3021, IDE1006
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.Service.Tickets {

  #region Enums
  /// <summary>
  /// Die beiden möglichen Sprachen für den Sprachkanal.
  /// </summary>
  public enum Language {
    /// <summary>
    /// Deutsch
    /// </summary>
    [pbr::OriginalName("German")] German = 0,
    /// <summary>
    /// Englisch
    /// </summary>
    [pbr::OriginalName("English")] English = 1,
  }

  /// <summary>
  /// Personalisierungsarten für Tickets
  /// </summary>
  public enum TicketPersonalizationType {
    /// <summary>
    /// keine Angabe: default Wert für bestehende Berechtigungen
    /// </summary>
    [pbr::OriginalName("KeinePersonalisierung")] KeinePersonalisierung = 0,
    /// <summary>
    /// Berechtigungen auf Chipkarte, auf der sich bereits Berechtigung(en) im Kundenkorb befinden
    /// </summary>
    [pbr::OriginalName("BerechtigungAufChipkarte")] BerechtigungAufChipkarte = 1,
    /// <summary>
    /// Möglichkeit, die Kundentypberechtigungen (SMS, eTicket etc.) auf die Chipkarte des Kunden auszubuchen
    /// </summary>
    [pbr::OriginalName("KundenTypAufChipkarte")] KundenTypAufChipkarte = 2,
    /// <summary>
    /// Barcode-Quellcode mit NEAT-VDV Encoding und IDP-Strings, direkt auf A4-Papier im "Beförderungsausweis am PC" Modus aufgebracht  (ticketsetup = "000306")
    /// </summary>
    [pbr::OriginalName("PapierTicketOhneBarcodeAufDinA4Papier")] PapierTicketOhneBarcodeAufDinA4Papier = 3,
    /// <summary>
    /// Barcode-Quellcode mit NEAT-VDV Encoding und IDP-Strings, ohne Barcode direkt auf A4-Papier im Wertmarkenmodus. Clientseitige Personalisierung mit Barcode erforderlich. (ticketsetup = "000307")
    /// </summary>
    [pbr::OriginalName("WertmarkenOhneBarcodeAufDinA4Papier")] WertmarkenOhneBarcodeAufDinA4Papier = 4,
    /// <summary>
    /// Barcode-Quellcode mit NEAT-VDV Encoding und IDP-Strings, mit Barcode, direkt auf A4-Papier im Wertmarkenmodus (ticketsetup = "000308")
    /// </summary>
    [pbr::OriginalName("WertmarkenMitVdvBarcodeAufDinA4Papier")] WertmarkenMitVdvBarcodeAufDinA4Papier = 5,
    /// <summary>
    /// UIC-Barcode-Quellcode, direkt auf A4-Papier im FS-Modus
    /// </summary>
    [pbr::OriginalName("UicBarcodeAufDinA4Papier")] UicBarcodeAufDinA4Papier = 6,
    /// <summary>
    /// UIC-Barcode-Quellcode, direkt auf Fahrschein Papier
    /// </summary>
    [pbr::OriginalName("UicBarcodeAufFahrscheinPapierTicket")] UicBarcodeAufFahrscheinPapierTicket = 7,
    /// <summary>
    /// UIC-Barcode-Quellcode, direkt für elektronisches Ticket bzw. für Eingabe in Kundenkonto
    /// </summary>
    [pbr::OriginalName("UicBarcodeAlsElektronischesTicket")] UicBarcodeAlsElektronischesTicket = 8,
    /// <summary>
    /// UIC-Barcode-Quellcode, direkt für Print@Home
    /// </summary>
    [pbr::OriginalName("UicBarcodeAlsPrintAtHome")] UicBarcodeAlsPrintAtHome = 9,
    /// <summary>
    /// UIC-Barcode-Quellcode, direkt auf Plastik
    /// </summary>
    [pbr::OriginalName("UicBarcodeAufPlastikkarte")] UicBarcodeAufPlastikkarte = 10,
    /// <summary>
    /// VDV-Barcode direkt auf A4-Papier im FS-Modus
    /// </summary>
    [pbr::OriginalName("VdvBarcodeAufDinA4Papier")] VdvBarcodeAufDinA4Papier = 11,
    /// <summary>
    /// VDV-Barcode direkt auf Fahrschein Papier
    /// </summary>
    [pbr::OriginalName("VdvBarcodeAufFahrscheinPapier")] VdvBarcodeAufFahrscheinPapier = 12,
    /// <summary>
    /// VDV-Barcode direkt für elektronisches Ticket bzw. für Eingabe in Kundenkonto
    /// </summary>
    [pbr::OriginalName("VdvBarcodeAlsElektronischesTicket")] VdvBarcodeAlsElektronischesTicket = 13,
    /// <summary>
    /// VDV-Barcode direkt für Print@Home
    /// </summary>
    [pbr::OriginalName("VdvBarcodeAlsPrintAtHome")] VdvBarcodeAlsPrintAtHome = 14,
    /// <summary>
    /// VDV-Barcode direkt auf Plastik
    /// </summary>
    [pbr::OriginalName("VdvBarcodeAufPlastikkarte")] VdvBarcodeAufPlastikkarte = 15,
    /// <summary>
    /// Fremdsystem-Barcode, z.B. gescanntes DS107-Papierticket
    /// </summary>
    [pbr::OriginalName("FremdsystemBarcode")] FremdsystemBarcode = 16,
    /// <summary>
    /// This value is the last in the list and has no description. Any new ticket format must take
    /// 18 or higher, because clients already in use map the existing numbers to fixed formats.
    /// </summary>
    [pbr::OriginalName("MoticsBarcodeInApp")] MoticsBarcodeInApp = 17,
  }

  /// <summary>
  /// Geschlecht
  /// </summary>
  public enum VdvKaGeschlecht {
    /// <summary>
    /// Unbekannt is 0, so an unset field decodes as unknown. This mirrors Gender in the customer
    /// contract, but it is a separate enum: the two must be mapped explicitly, not cast, even
    /// though the numbers currently line up.
    /// </summary>
    [pbr::OriginalName("Unbekannt")] Unbekannt = 0,
    [pbr::OriginalName("Mann")] Mann = 1,
    [pbr::OriginalName("Frau")] Frau = 2,
    [pbr::OriginalName("Divers")] Divers = 3,
  }

  #endregion

}

#pragma warning restore CS0612, CS1591, CS3021, IDE1006
