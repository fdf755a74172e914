namespace Dralelin.Modules.ClientUpdate;

/// <summary>
/// Context für die GetNewerClientVersion Abfrage
/// </summary>
public sealed class ClientUpdateRequestContext
{
  /// <summary>
  /// Die zu prüfende Clientversion.
  /// </summary>
  public string CurrentVersion { get; set; }

  /// <summary>
  /// Der Name des Update-Clients
  /// </summary>
  public string RequestClientName { get; set; }
}
