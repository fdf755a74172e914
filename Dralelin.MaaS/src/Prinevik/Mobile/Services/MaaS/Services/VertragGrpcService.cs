namespace Prinevik.Mobile.Services.MaaS.Services;

using Dralelin.Maas.Service.Abo.Vertrag;

using Authorization;

using Briraria.Diagnostics;

using Google.Protobuf.WellKnownTypes;

using Grpc.Core;

using Prinevik.Mobile.Models;

using Payment.Domain;

/// <summary>
/// Provides methods to interact with the Vertrag gRPC service, including retrieving specific vertrag details.
/// </summary>
public sealed class VertragGrpcService
{
	private readonly MaasVertragServices.MaasVertragServicesClient client;
	private readonly IAuthorization authorization;

	/// <summary>
	/// Creates the service.
	/// </summary>
	/// <param name="client">The gRPC client used for communication with the Vertrag service.</param>
	/// <param name="authorization">The authorization service used to generate headers for the gRPC Vertrag service.</param>
	public VertragGrpcService(
		MaasVertragServices.MaasVertragServicesClient client,
		IAuthorization authorization)
	{
		Assert.NotNull(client, nameof(client));
		Assert.NotNull(authorization, nameof(authorization));
		this.client = client;
		this.authorization = authorization;
	}

	/// <summary>
	/// Retrieves vertrag details for a specific vertrag ID asynchronously.
	/// </summary>
	/// <param name="contractId">The ID of the vertrag to retrieve details for.</param>
	public async Task<ProtoAboVertragDetails> GetVertragDetailForVertragIdAsync(int contractId)
	{
		// Details by contract number are always requested with the master email account's headers,
		// not the customer's own account.
		var headers = await authorization.CreateHeaderAsync(Account.MasterEmailAccount);
		var request = new ProtoVertragDetailRequest
		{
			VertragNummer = contractId
		};
		return await client.GetVertragDetailForVertragIdAsync(request, headers);
	}

	/// <summary>
	/// Retrieves a list of vertrag details associated with the specified account.
	/// </summary>
	/// <param name="account">The account for which to retrieve vertrag details.</param>
	public async Task<List<ProtoAboVertragDetails>> GetVertragDetailsForKundeAsync(Account account)
	{
		var headers = await authorization.CreateHeaderAsync(account);
		var response = await client.GetVertragDetailsForKundeAsync(new Empty(), headers);
		// An empty list is returned when the response is null, so callers can iterate without a
		// null check.
		return response?.Vertraege.ToList() ?? [];
	}

	/// <summary>
	/// Changes the payment method of the specified vertrag.
	/// </summary>
	/// <param name="account">The account that owns the vertrag.</param>
	/// <param name="payment">The payment method to use for the vertrag.</param>
	/// <param name="vertragsnummer">The contract number associated with the vertrag.</param>
	public async Task ChangeZahlungsmittelForVertragAsync(Account account,
															Payment payment,
															int vertragsnummer)
	{
		var headers = await authorization.CreateHeaderAsync(account);
		var pspRequest = new ProtoChangeZahlungsmittelRequest
		{
			VertragNummer = vertragsnummer,
			Zahlungsmittel = new Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoVertragZahlungsmittel
			{
				Psp = new Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoZahlungsmittelPSP
				{
					PaymentMethod = new Dralelin.MaaS.Service.PaymentProvider.
					PaymentMethod
					{
						// The payment record is always sent with the LogPay provider type,
						// whatever provider the payment came from.
						Id = payment.Id,
						Identification = payment.Identification,
						ProviderType = Dralelin.MaaS.Service.PaymentProvider.PaymentProviderType.LogPay,
						Type = (Dralelin.MaaS.Service.PaymentProvider.PaymentMethodType)payment.PaymentMethodTyp,
					}
				},
				KundenNummer = int.Parse(account.Kundennummer),
				GueltigAb = DateTime.Now.ToUniversalTime().ToTimestamp(),
				GueltigBis = null
			}
		};

		var response = await client.ChangeZahlungsmittelForVertragAsync(pspRequest, headers);
		// A transport success can still carry a business failure, so the server's message is
		// surfaced as an exception and the caller must handle it.
		if (!response.Success)
		{
			throw new Exception(response.Message);
		}
	}
}
