namespace Dralelin.Communication;
/// <summary>
/// Diese Schnittstelle kennzeichnet ein Anfrageobjekt, als Erkennungsobjekt für eine Lauffolge innerhalb eines Anfragekontexts
/// </summary>
public interface ICorrelatedRequestContext
{
    /// <summary>
    /// ID, welche für die Lauffolge innerhalb eines Anfragekontexts verwendet und aus dem http header entnommen wird
    /// </summary>
    string CorrelationId { get; set; }
}
