namespace Dralelin.Modules.DatenBroadcaster;

/// <summary>
/// Die Klasse enthält alle aktuellen Daten für einen DatenObjekt
/// </summary>
/// <typeparam name="T">Dtentyp</typeparam>
public sealed class FullDataUpdateMessage<T> 
{
  public T Data { get; }
  public FullDataUpdateMessage(object dataList)
  {
    // Throws InvalidCastException unless dataList is a FullDataResponse of the same T, and
    // NullReferenceException if it is null.
    Data = ((FullDataResponse<T>)dataList).Data;
  }

  public FullDataUpdateMessage(T data)
  {
    Data = data;
  }
}
