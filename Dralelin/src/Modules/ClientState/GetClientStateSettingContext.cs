using Dralelin.Communication;

namespace Dralelin.Modules.ClientState;

/// <summary>
/// Context für das Laden eines einzelnen Settings
/// </summary>
public sealed class GetClientStateSettingContext
{
  /// <summary>
  /// Module and Key together pick one setting of the given account.
  /// </summary>
  public int AccountId { get; set; }
  public DralelinModule Module { get; set; }
  public string Key { get; set; }
}
