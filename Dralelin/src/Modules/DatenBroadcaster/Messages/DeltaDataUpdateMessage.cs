namespace Dralelin.Modules.DatenBroadcaster.Messages
{
  /// <summary>
  /// Die Klasse enthält alle aktuellen Daten für einen Datentyp
  /// </summary>
  /// <typeparam name="T">Dtentyp</typeparam>
  public class DeltaDataUpdateMessage<T>
  {
    /// <summary>
    /// Here T is the whole collection type, unlike DeltaDataResponse whose arrays hold T.
    /// </summary>
    public T DeletedEntries { get; set; }

    public T AddedOrChangedEntries { get; set; }
  }
}
