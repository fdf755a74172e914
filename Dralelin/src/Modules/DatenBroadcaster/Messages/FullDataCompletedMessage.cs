namespace Dralelin.Modules.DatenBroadcaster.Messages
{
  /// <summary>
  /// Signalisiert das alle Vollstandigen Daten zur verfügung stehen
  /// </summary>
  public class FullDataCompletedMessage
  {
  }
}
