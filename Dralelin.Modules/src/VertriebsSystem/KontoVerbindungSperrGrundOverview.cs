using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem
{
  /// <summary>
  /// Übergangscode
  /// Liste der Deprecated Sperrgründe
  /// </summary>
  /// <exclude />
  public sealed class KontoVerbindungSperrGrundOverview : DbEntity
  {
    #region Class KontoVerbindungSperrGrundOverview

    /// <summary>
    /// Eindeutige Kennung
    /// </summary>
    [DisplayName("Id")]
    public string SperrGrundId { get; set; } = string.Empty;

    /// <summary>
    /// Beschreibung
    /// </summary>
    public string Bezeichnung { get; set; } = string.Empty;

    /// <summary>
    /// Sortierung im Dropdownfeld.
    /// </summary>
    [DisplayName("Sortierung")]
    public int SortOrder { get; set; }

    /// <summary>
    /// Gibt an, ob es ein Ersatzsperrgrund ist(true=Ist ein Ersatzsperrgrund)
    /// </summary>
    [DisplayName("Ersatzsperrgrund")]
    public bool ErsatzSperrgrund { get; set; }
    #endregion Class KontoVerbindungSperrGrundOverview
  }
}
