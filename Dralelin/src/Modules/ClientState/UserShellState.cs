namespace Dralelin.Modules.ClientState;

/// <summary>
/// Enthält alle Einstellungswerte der Shell
/// </summary>
public sealed class UserShellState
{
  /// <summary>
  /// Der letzte WindowState des Clients
  /// </summary>
  public ShellWindowState WindowState { get; set; }

  /// <summary>
  /// Die X-Position des Clients.
  /// </summary>
  public int PositionLeft { get; set; }

  /// <summary>
  /// Die Y-Position des Clients.
  /// </summary>
  public int PositionTop { get; set; }

  /// <summary>
  /// Die Breite der Shell.
  /// </summary>
  public int Width { get; set; }

  /// <summary>
  /// Die Höhe der Shell.
  /// </summary>
  public int Height { get; set; }

  /// <summary>
  /// Das Letzte Layout welches der Client gespeichert hat.
  /// </summary>
  public required string DockingLayoutXml { get; set; }
}
