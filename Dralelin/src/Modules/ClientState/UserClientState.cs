using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.ClientState;

/// <summary>
/// Enthält alle Informationen die die letzten Clienteinstellungen für einen Benutzer
/// enthält
/// </summary>
[Table("BS_ClientState")]
public sealed class UserClientState
{
  /// <summary>
  /// Gibt ein leeres <see cref="UserClientState"/> Objekt zurück und wird
  /// von der GUI benutzt um zu prüfen, ob Einstellungen für den Client
  /// in der Datenbank vorhanden sind oder nicht.
  /// </summary>
  public static UserClientState Empty
  {
    // Builds a new object on each access, so changing one never affects the next.
    get
    {
      // Empty ThemeId is what makes IsEmpty true; the shell layout is empty text rather than null.
      return new UserClientState()
      {
        ThemeId = string.Empty,
        ShellState = new UserShellState()
        {
          DockingLayoutXml = string.Empty
        },
      };
    }
  }
  /// <summary>
  /// Die Clientzustand-ID. PK.
  /// </summary>
  public int Id { get; set; }

  /// <summary>
  /// Identifiziert den Benutzer eindeutig, dem die Einstellungen gehören.
  /// </summary>
  public int AccountId { get; set; }

  /// <summary>
  /// Einstellungswerte für die Anzeigeschicht.
  /// </summary>
  public required string ThemeId { get; set; }
  /// <summary>
  /// IsEmpty below depends only on ThemeId, so any state with a null or empty ThemeId counts as
  /// empty.
  /// </summary>
  public int FontSizeModifier { get; set; }

  /// <summary>
  /// Ob wir ein leeres Objekt haben.
  /// </summary>
  public bool IsEmpty => string.IsNullOrEmpty(ThemeId);

  /// <summary>
  /// Die Informationen, welche die Shell eines Clients aufweisen muss
  /// um die letzten Einstellungen zu laden
  /// </summary>
  public required UserShellState ShellState { get; set; }

  /// <summary>
  /// Die Module vom Benutzer, mit deren Einstellungen.
  /// </summary>
  public List<UserClientModuleState> ModuleStates { get; set; } = new();

  /// <summary>
  /// Not set by this class; it keeps the DateTime default unless filled.
  /// </summary>
  public DateTime ErstellungsDatum { get; set; }
}
