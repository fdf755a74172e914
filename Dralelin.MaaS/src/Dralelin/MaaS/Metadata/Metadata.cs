#pragma warning disable CS0612, CS1591, CS3021, IDE1006
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.Metadata {

  #region Enums
  /// <summary>
  /// Mögliche Plattformen
  /// </summary>
  public enum Platform {
    /// <summary>
    /// Unbekannte Plattform
    /// </summary>
    [pbr::OriginalName("Unknown")] Unknown = 0,
    /// <summary>
    /// Android
    /// </summary>
    [pbr::OriginalName("Android")] Android = 1,
    /// <summary>
    /// IOS
    /// </summary>
    [pbr::OriginalName("IOS")] Ios = 2,
  }

  /// <summary>
  /// Mögliche Ergebnisse der Versionsprüfung
  /// </summary>
  public enum VersionCheckResult {
    /// <summary>
    /// Client Version und Server Version sind nicht veraltet.
    /// </summary>
    [pbr::OriginalName("VCR_Valid")] VcrValid = 0,
    /// <summary>
    /// Client Version ist veraltet
    /// </summary>
    [pbr::OriginalName("VCR_Outdated")] VcrOutdated = 1,
    /// <summary>
    /// Versionen konnten nicht verglichen werden
    /// </summary>
    [pbr::OriginalName("VCR_Unknown")] VcrUnknown = 2,
  }

  #endregion

}

#pragma warning restore CS0612, CS1591, CS3021, IDE1006
