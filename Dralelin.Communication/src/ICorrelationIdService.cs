using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;

namespace Dralelin.Communication;

/// <summary>
/// Der CorrelationIdService ist Dienst, welcher beim Aufbau einer requst/repond http Kommunikation dafür sorgt,
/// dass die Korrelations-ID vom request auf den response im header umkopiert wird. Zusätzlich enthält der Service 
/// nützliche Funktionen zum Umgang mit der Korrelations-ID
/// </summary>
public interface ICorrelationIdService
{
    /// <summary>
    /// Die API in welcher die Korrelations-ID aus dem http header ausgelesen werden kann.
    /// </summary>
    string CorrelationIdKey { get; }

    /// <summary>
    /// Erstellt einen "eindeutigen" Korrelations-ID.
    /// </summary>
    /// <returns>A <see cref="string"/> mit einem "eindeutigen" Korrelations-ID</returns>
    string GenerateCorrelationId();

    /// <summary>
    /// Erstellt einen "eindeutigen" Korrelations-ID anhand der GenerationParameter in ITransactionContext
    /// </summary>
    /// <param name="context">Parameter zu den Community und einer Id</param>        
    /// <returns>A <see cref="string"/> mit einem "eindeutigen" Korrelations-ID</returns>
    string GenerateCorrelationId(Dralelin.Infrastructure.Database.UnitOfWork.IDatabaseSessionContext context);

    /// <summary>
    /// Überträgt den in einen eingehenden HTTP-Request-Header enthaltenen Korrelations-ID 
    /// in den ausgehenden HTTP-Response-Header. 
    /// </summary>
    /// <remarks>
    /// HINWEIS: Abweichend von den sonstigen händischen Methoden werden hiermit auch 
    /// bereits im Response enthaltende Korrelations-IDs überschrieben bzw. 
    /// (wenn im Request auskommentiert) gelöscht.
    /// Anmerkung: Korrelations-ID -Header werden hier in der Prüfung ignoriert, dienen aber nur als eigener Rückgabewert zur Weiterbenutzung.
    /// </remarks>
    /// <param name="context">HTTP-Anfragen- bzw. Antwortkontext.</param>
    /// <returns>
    /// <see langword="true"/>, wenn ein Korrelations-ID übertragen bzw. gelöscht wurde;
    /// ansonsten <see langword="false"/>.
    /// </returns>
    bool CopyFromRequestToResponse(HttpListenerContext context);

    /// <summary>
    /// Überträgt den in einen eingehenden HTTP-Request-Header enthaltenen Korrelations-ID 
    /// in den ausgehenden HTTP-Response-Header. 
    /// </summary>
    /// <remarks>
    /// HINWEIS: Abweichend von den sonstigen händischen Methoden werden hiermit auch 
    /// bereits im Response enthaltende Korrelations-IDs überschrieben bzw. 
    /// (wenn im Request auskommentiert) gelöscht.
    /// </remarks>
    /// <param name="requestHeaders">HTTP-Anfragenheader.</param>
    /// <param name="newResponseHeaders">HTTP-Antwortheader.</param>
    /// <returns>
    /// <see langword="true"/>, wenn ein Korrelations-ID übertragen bzw. gelöscht wurde;
    /// ansonsten <see langword="false"/>.
    /// </returns>
    bool CopyFromRequestToResponse(System.Collections.Specialized.NameValueCollection requestHeaders, Dictionary<string, string> newResponseHeaders);

    /// <summary>
    /// Setzt den Korrelations-Id in den Header
    /// </summary>
    /// <param name="headers">Ziel der Kopie</param>
    /// <param name="correlationId">Zu kopierender Wert</param>
    void AddCorrelationIdToHeader(System.Collections.Specialized.NameValueCollection headers, string correlationId);

    /// <summary>
    /// Liest Korrelations-Id aus dem Header
    /// </summary>
    /// <param name="headers">Quelle der Kopie</param>
    /// <returns>Der gefundene Wert</returns>
    string GetCorrelationIdFromHeader(System.Collections.Specialized.NameValueCollection headers);

    /// <summary>
    /// Setzt den Korrelations-Id in den Client-Request
    /// </summary>
    /// <param name="context">Zu bearbeitender Request</param>
    /// <param name="correlationId">Zu kopierender Wert</param>
    void SetCorrelationIdInContext(ICorrelatedRequestContext context, string correlationId);
}
