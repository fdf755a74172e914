using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.ClientState;

/// <summary>
/// Entthält ClientsEinstellungen für einen einzelnen User und ein einzelnes Modul.
/// </summary>
[Table("BS_ClientState_Setting")]
public sealed class UserStateSetting
{
  /// <summary>
  /// Id of the row and of its owning module state.
  /// </summary>
  public int ClientStateSettingId { get; set; }

  public int ClientStateModuleId { get; set; }

  public string Key { get; set; }

  public string Value { get; set; }

  /// <summary>
  /// Creates a new instance of the <see cref="UserStateSetting"/> class.
  /// </summary>
  /// <param name="key">The new key to set.</param>
  /// <param name="value">The new value to set.</param>
  public UserStateSetting(string key, string value)
  {
    // Leaves both ids at zero.
    Key = key;
    Value = value;
  }

  /// <summary>
  /// Creates a new instance of the <see cref="UserStateSetting"/> class.
  /// </summary>
  public UserStateSetting()
  { }

  /// <summary>
  /// Creates a new instance of the <see cref="UserStateSetting"/> class.
  /// </summary>
  /// <param name="ClientStateSettingId">The client state setting identifier.</param>
  /// <param name="ClientStateModuleId">The client state module identifier.</param>
  /// <param name="key">The new key to set.</param>
  /// <param name="value">The new value to set.</param>
  public UserStateSetting(int ClientStateSettingId, int ClientStateModuleId, string key, string value)
  {
    // Parameter names equal the property names, so the ids need this. to reach the properties.
    Key = key;
    Value = value;
    this.ClientStateSettingId = ClientStateSettingId;
    this.ClientStateModuleId = ClientStateModuleId;
  }

  /// <summary>
  /// Returns a string that represents the current object.
  /// </summary>
  /// <returns>
  /// A string that represents the current object.
  /// </returns>
  public override string ToString()
  {
    // Returns the key, which may be null.
    return Key;
  }
}
