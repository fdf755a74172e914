using Dralelin.Communication;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Dralelin.Modules.ClientState;

/// <summary>
/// Enthält alle Informationen die die letzten Clienteinstellungen für ein einzelnes
/// Modul enthält
/// </summary>
[Table("BS_ClientState_Module")]
public sealed class UserClientModuleState
{
  /// <summary>
  /// Ruft einen Setting-Eintrag anhand seines Schlüssels ab.
  /// </summary>
  /// <param name="settingKey">Der Name des Settings (Schlüssel).</param>
  /// <returns>Das gefundene Setting oder NULL, falls kein Setting mit dem gegebenen Schlüssel vorhanden ist.</returns>
  public UserStateSetting GetSettingOrDefaultByKey(string settingKey)
  {
    // A null Settings list gives null rather than throwing.
    var settings = Settings;
    if (settings == null) return null;

    // Keys match by exact ordinal comparison, case sensitive; with duplicate keys the first in
    // list order wins.
    return settings.FirstOrDefault(s => string.Equals(s.Key, settingKey, System.StringComparison.Ordinal));
  }

  public int ClientModuleStateId { get; set; }

  public DralelinModule ModuleName { get; set; }

  public int VersionNummer { get; set; }

  /// <summary>
  /// Die Clientzustand-ID.
  /// </summary>
  public int ClientStateId { get; set; }

  /// <summary>
  /// Einstellungswerte
  /// </summary>
  public List<UserStateSetting> Settings { get; set; } = new();

  public override string ToString()
  {
    // Shows the module enum name, handy in lists and debugging.
    return ModuleName.ToString();
  }
}
