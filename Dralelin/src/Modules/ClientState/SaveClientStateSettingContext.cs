using Dralelin.Communication;

namespace Dralelin.Modules.ClientState;

/// <summary>
/// Context für das speichern eines einzelnen Setting
/// </summary>
public sealed class SaveClientStateSettingContext
{
  /// <summary>
  /// Carries account, module, key and the new value for saving one setting.
  /// </summary>
  public int AccountId { get; set; }
  public DralelinModule Module { get; set; }
  public string Key { get; set; }
  public string Value { get; set; }
}
