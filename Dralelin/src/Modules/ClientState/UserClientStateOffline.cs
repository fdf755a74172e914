using Dralelin.Communication;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.ClientState;

/// <summary>
/// Enthält alle Informationen die die letzten Offlineeinstellungen
/// der Apps für einen Anwender enthält
/// </summary>
[Table("BS_ClientState_Offline")]
public sealed class UserClientStateOffline
{
  /// <summary>
  /// The Id is limited to 40 characters by the annotation.
  /// </summary>
  [MaxLength(40)]
  public string Id { get; set; }

  /// <summary>
  /// Identifiziert den Benutzer
  /// </summary>
  public required int AccountId { get; set; }

  /// <summary>
  /// Identifiziert das Modul
  /// </summary>
  public required DralelinModule ModuleName { get; set; }

  /// <summary>
  /// Zeitpunkt letzter Einstellung.
  /// </summary>
  public required DateTime Zeitpunkt { get; set; }

  /// <summary>
  /// IsActive Flag
  /// </summary>
  public required int Aktiv { get; set; }

  /// <summary>
  /// Schlüssel
  /// </summary>
  public required string Key { get; set; }

  /// <summary>
  /// Wert
  /// </summary>
  public required string Value { get; set; }

  /// <summary>
  /// Gräteidentifikation (Android GUID)
  /// </summary>
  public string GerateId { get; set; }
}
