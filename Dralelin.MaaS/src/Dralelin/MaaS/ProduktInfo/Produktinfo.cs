#pragma warning disable CS0612, CS1591, CS3021, IDE1006
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.ProduktInfo {

  #region Enums
  /// <summary>
  /// mögliche Ergebnisse bei der Prüfung eines Gutscheins
  /// </summary>
  public enum GutscheinCheckResult {
    /// <summary>
    /// Gutschein ist für Angebot verfügbar
    /// </summary>
    [pbr::OriginalName("Verfuegbar")] Verfuegbar = 0,
    /// <summary>
    /// Gutschein ist ungültig (abgelaufen, benutzt oder unbekannt)
    /// </summary>
    [pbr::OriginalName("Ungueltig")] Ungueltig = 1,
    /// <summary>
    /// Angebot hat den Typ 'Gutschein' nicht in der Liste erlaubter Kaufprofile und darf nur mit einem Produktcode gekauft werden 
    /// </summary>
    [pbr::OriginalName("AngebotNichtErlaubt")] AngebotNichtErlaubt = 2,
  }

  /// <summary>
  /// Übergeordneter Vertrag
  /// </summary>
  public enum UebergeordneterVertragsTyp {
    /// <summary>
    /// Firmenvertrag
    /// </summary>
    [pbr::OriginalName("Firma")] Firma = 0,
    /// <summary>
    /// Schule
    /// </summary>
    [pbr::OriginalName("Schule")] Schule = 1,
  }

  #endregion

}

#pragma warning restore CS0612, CS1591, CS3021, IDE1006
