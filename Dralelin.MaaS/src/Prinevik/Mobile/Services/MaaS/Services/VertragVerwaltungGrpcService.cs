namespace Prinevik.Mobile.Services.MaaS.Services;

using Dralelin.Maas.Service.Abo.Vertrag;

using Authorization;

using Prinevik.Mobile.Models;

/// <summary>
/// Provides methods to interact with the Vertrag Verwaltung gRPC service.
/// </summary>
/// <param name="vertragVerwaltungClient">The gRPC client used for communication with the Vertrag Verwaltung service.</param>
/// <param name="authorization">The authorization service used to generate headers for the gRPC Vertrag Verwaltung service.</param>
public class VertragVerwaltungGrpcService(
	ProtoVertragVerwaltung.ProtoVertragVerwaltungClient vertragVerwaltungClient,
	IAuthorization authorization)
{
	/// <summary>
	/// Fields capture the primary-constructor parameters; unlike the other services, neither is
	/// checked for null here.
	/// </summary>
	private readonly ProtoVertragVerwaltung.ProtoVertragVerwaltungClient vertragVerwaltungClient = vertragVerwaltungClient;
	private readonly IAuthorization authorization = authorization;

	/// <summary>
	/// Kuendigt einen existierenden MaaS-Vertrag.
	/// </summary>
	public async Task<KuendigungResponse> KuendigeVertragAsync(
		KuendigeVertragRequest kuendigeVertragRequest,
		Account account)
	{
		// The request is passed through unchanged, so the caller builds and validates it; the
		// result comes back as returned by the server.
		var headers = await authorization.CreateHeaderAsync(account);
		return await vertragVerwaltungClient.KuendigeVertragAsync(kuendigeVertragRequest, headers);
	}
}
