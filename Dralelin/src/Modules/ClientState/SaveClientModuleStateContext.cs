namespace Dralelin.Modules.ClientState;

/// <summary>
/// Context für das Speichern des ModulestateS
/// </summary>
public sealed class SaveClientModuleStateContext
{
  /// <summary>
  /// Both members are required, so object initializers must set them.
  /// </summary>
  public required int AccountId { get; set; }
  public required UserClientModuleState ModuleState { get; set; }
}
