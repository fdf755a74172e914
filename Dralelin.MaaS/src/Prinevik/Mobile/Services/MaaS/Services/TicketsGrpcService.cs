namespace Prinevik.Mobile.Services.MaaS.Services;

using Authorization;

using Briraria.Diagnostics;

using Google.Protobuf.WellKnownTypes;

using Grpc.Core;

using Prinevik.Mobile.Models;

using Prinevik.Mobile.Services.Ticket;

using ProtoTicket = Dralelin.Maas.Service.Tickets.ProtoTicket;


/// <summary>
/// Provides access to retrieve ticket data from a gRPC service, handled with a custom authorization.
/// </summary>
public sealed class TicketsGrpcService : ITicketService
{
	private readonly ProtoTicket.ProtoTicketClient client;
	private readonly IAuthorization authorization;

	/// <summary>
	/// Creates the service.
	/// </summary>
	/// <param name="client">The gRPC client used for communication with the ticket service.</param>
	/// <param name="authorization">The authorization service used to generate headers.</param>
	public TicketsGrpcService(
		ProtoTicket.ProtoTicketClient client,
		IAuthorization authorization)
	{
		Assert.NotNull(client, nameof(client));
		Assert.NotNull(authorization, nameof(authorization));
		this.client = client;
		this.authorization = authorization;
	}

	/// <summary>
	/// Retrieves tickets for a specified account.
	/// </summary>
	/// <param name="account">The account for which to retrieve tickets.</param>
	public async Task<List<TicketResult>> GetTickets(Account account)
	{
		// Headers are created per call from the given account, so each request carries that
		// customer's authorization rather than a shared one.
		var headers = await authorization.CreateHeaderAsync(account);
		var response = await client.GetAccountTicketsAsync(new Empty(), headers);
		var ticketResults = new List<TicketResult>();
		foreach (var contract in response.Contracts)
		{
			// Null contracts or tickets are skipped instead of failing the whole list, so one bad
			// entry never drops the rest.
			if (contract == null)
			{
				continue;
			}

			foreach (var ticket in contract.Tickets)
			{
				if (ticket == null)
				{
					continue;
				}

				// A ticket without static data is left out entirely, since the barcode fields
				// below dereference it unconditionally.
				if (ticket.StaticTicketData == null)
				{
					continue;
				}

				// Timestamps are converted to local time for display; the holder and the travel
				// relation are optional and become null when absent.
				var add = new TicketResult
				{
					ProduktId = ticket.ProductId,
					BerGueltigkeitsBeginn = ticket.ValidFrom.ToDateTime().ToLocalTime(),
					BerGueltigkeitsEnde = ticket.ValidUntil.ToDateTime().ToLocalTime(),
					ProduktBezeichnung = ticket.ProductName,
					ProduktGruppeBezeichnung = ticket.ProductGroup,
					ProduktArtBezeichnung = ticket.ProductCategory,
					ProduktHinweisText = ticket.DistributionNotes,
					PreisStufe = ticket.PriceTier,
					GueltigkeitsDauerInMinuten = ticket.DurationMinutes,
					PreisInCent = ticket.PriceInCent,
					Vertragsnummer = ticket.ContractId,
					Verkaufszeitpunkt = ticket.PurchaseTime.ToDateTime().ToLocalTime(),
					StaticTicketData = new StaticTicketData
					{
						BarcodeContent = ticket.StaticTicketData.BarcodeContent.ToByteArray(),
						BarcodeImagePngBase64 = ticket.StaticTicketData.BarcodeImagePng.ToByteArray()
					},
					TicketHolder = ticket.TicketHolder != null ?
						new TicketHolder
						{
							Vorname = ticket.TicketHolder.Firstname,
							Nachname = ticket.TicketHolder.Lastname,
							Geburtsdatum = ticket.TicketHolder.DateOfBirth.ToDateTime().ToLocalTime(),
							Kundennummer = ticket.TicketHolder.CustomerId,
						} : null,

					Relation = ticket.TravelRelation != null ?
						new Relation
						{
							Name = ticket.TravelRelation.TravelRelationName,
							StartTarifgebiet = ticket.TravelRelation.StartAreaCode,
							ZielTarifgebiet = ticket.TravelRelation.DestinationAreaCode,
							StartTarifgebietName = ticket.TravelRelation.StartAreaName,
							ZielTarifgebietName = ticket.TravelRelation.DestinationAreaName,
							StartZielName = ticket.TravelRelation.StartStopName
						} : null
				};
				ticketResults.Add(add);
			}
		}

		// Returns an empty list, never null, when the response has no contracts or every ticket
		// was skipped.
		return ticketResults;
	}
}
