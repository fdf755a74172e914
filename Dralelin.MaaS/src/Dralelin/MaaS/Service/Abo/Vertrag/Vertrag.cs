#pragma warning disable CS0612, CS1591, CS3021, IDE1006
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.Service.Abo.Vertrag {

  #region Enums
  /// <summary>
  /// Status der Kündigung
  /// </summary>
  public enum KuendigungResultStatus {
    /// <summary>
    /// Erfolgreich
    /// </summary>
    [pbr::OriginalName("Erfolgreich")] Erfolgreich = 0,
    /// <summary>
    /// Kündigung fehlgeschlagen
    /// </summary>
    [pbr::OriginalName("KuendigungFehlgeschlagen")] KuendigungFehlgeschlagen = 1,
    /// <summary>
    /// Vertrag nicht vorhanden
    /// </summary>
    [pbr::OriginalName("VertragNichtVorhanden")] VertragNichtVorhanden = 2,
    /// <summary>
    /// Nicht berechtigt
    /// </summary>
    [pbr::OriginalName("NichtBerechtigtFuerVertrag")] NichtBerechtigtFuerVertrag = 3,
    /// <summary>
    /// Kündigung rückwirkend nicht möglich
    /// </summary>
    [pbr::OriginalName("KuendigungRueckwirkendNichtMoeglich")] KuendigungRueckwirkendNichtMoeglich = 4,
    /// <summary>
    /// Kündigungsdatum nächster Kündigungstag (Vertragsbegin zu früh)
    /// </summary>
    [pbr::OriginalName("KuendigungsDatumZuFrueh")] KuendigungsDatumZuFrueh = 5,
    /// <summary>
    /// Kündigungsdatum nächster Kündigungstag (Kündigungsdatum am falschen Monatstag)
    /// </summary>
    [pbr::OriginalName("KuendigungsDatumAmFalschenMonatstag")] KuendigungsDatumAmFalschenMonatstag = 6,
    /// <summary>
    /// Fehler
    /// </summary>
    [pbr::OriginalName("UnerwarteterFehler")] UnerwarteterFehler = 7,
  }

  /// <summary>
  /// Mögliche Ausgabegeschäfte bei Verträgen
  /// </summary>
  public enum ProtoVertragsProduktAusgabeArt {
    /// <summary>
    /// kein Ausgabegeschäft nötig oder gewünscht
    /// </summary>
    [pbr::OriginalName("KeineAusgabe")] KeineAusgabe = 0,
    /// <summary>
    /// Berechtigung auf einer bestehenden Chipkarte speichern
    /// </summary>
    [pbr::OriginalName("BestehendeChipkarte")] BestehendeChipkarte = 1,
    /// <summary>
    /// eine neue Chipkarte ausgeben
    /// </summary>
    [pbr::OriginalName("NeueChipkarte")] NeueChipkarte = 2,
    /// <summary>
    /// eine Aktionsliste schreiben
    /// </summary>
    [pbr::OriginalName("Aktionsliste")] Aktionsliste = 3,
    /// <summary>
    /// die Berechtigung bzw. die Daten für die Weiterverarbeitung durch den externen Personalisierer vorbereiten
    /// </summary>
    [pbr::OriginalName("ExternerMassenPersonalisierer")] ExternerMassenPersonalisierer = 4,
    /// <summary>
	/// Chipkarte, auf der die Berechtigung gespeichert wird, ist bereits ausgegeben, wird als Lieferadresse verwendet
	/// </summary>
	[pbr::OriginalName("BereitsAusgegeben")] BereitsAusgegeben = 5,
    /// <summary>
	/// der Card-Number und die Card-Reference-Number der Karte hinzufügen
	/// </summary>
	[pbr::OriginalName("ChipkarteVerknuepfen")] ChipkarteVerknuepfen = 6,
  }

  #endregion

}

#pragma warning restore CS0612, CS1591, CS3021, IDE1006
