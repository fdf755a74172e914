/*
 * Checks a voucher code against an offer through the product-offer gRPC client and turns the reply
 * into the app's GutscheinResponse. Authorization headers are built from the account first, and
 * then a request with the code and offer id is sent. When the voucher is not available, the
 * response carries the mapped result and a German error text and no contract data. When it is
 * available, Result is set to 0 and the remaining price in cents and the parent contract details
 * are copied over.
 */
using Dralelin.Maas.ProduktInfo;
using Briraria.Diagnostics;
using Grpc.Net.Client;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Prinevik.Mobile.Services.ProduktAngebot;
using Prinevik.Mobile.Services.ProduktAngebot.Domain;
using GutscheinCheckResult = Dralelin.Maas.ProduktInfo.GutscheinCheckResult;
using GutscheinResponse = Prinevik.Mobile.Services.ProduktAngebot.Domain.GutscheinResponse;
using UebergeordneterVertrag = Prinevik.Mobile.Services.ProduktAngebot.Domain.UebergeordneterVertrag;

namespace Prinevik.Mobile.Services.MaaS.Services
{
    public sealed class ProduktAngebotGrpcService(ProtoProduktAngebot.ProtoProduktAngebotClient produktAngebotClient, IAuthorization authorization) : IProduktAngebotService
    {
        private readonly ProtoProduktAngebot.ProtoProduktAngebotClient produktAngebotClient = produktAngebotClient;
        private readonly IAuthorization authorization = authorization;

        public async Task<GutscheinResponse> ValidateGutscheincode(Gutschein gutschein, Account account)
        {
            var header = await authorization.CreateHeaderAsync(account);

            var checkGutscheinRequest = new CheckGutscheinRequest
            {
                GutscheinCode = gutschein.Code,
                AngebotId = gutschein.AngebotId,
            };

            var gutscheinResponse = await produktAngebotClient
                .CheckGutscheinForSystemAngebotAsync(checkGutscheinRequest, header);

            // Any result other than Verfuegbar takes the error path and returns without reading
            // price or contract fields.
            if (gutscheinResponse.Result != GutscheinCheckResult.Verfuegbar)
            {
                // Result values without a case of their own, including any added later on the
                // server, get the generic unknown-error text.
                var errorMsg = gutscheinResponse.Result switch
                {
                    GutscheinCheckResult.Ungueltig => "Der Gutschein existiert nicht oder ist bereits verbraucht.",
                    GutscheinCheckResult.AngebotNichtErlaubt => "Der Gutschein ist gültig, das Angebot ist aber nicht für den übergeordneten Vertrag verfügbar.",
                    _ => "Unbekannter Fehler bei der Gutscheinprüfung.",
                };
                // The wire result is cast by numeric value to the domain enum, so both enums must
                // keep matching numbers.
                return new GutscheinResponse
                {
                    Result = (Prinevik.Mobile.Services.ProduktAngebot.Domain.GutscheinCheckResult)gutscheinResponse.Result,
                    ErrorMessage = errorMsg
                };
            }

            // The success path copies the parent contract's company name, its type (cast by
            // numeric value) and its payment share from the reply.
            return new GutscheinResponse()
            {
                Result = 0,
                RestPreisInCent = gutscheinResponse.RestPreisInCent,
                UebergeordneterVertrag = new UebergeordneterVertrag
                {
                    FirmenName = gutscheinResponse.UebergeordneterVertrag.FirmenName,
                    Typ = (ProduktAngebot.Domain.UebergeordneterVertragsTyp)gutscheinResponse.UebergeordneterVertrag.Typ,
                    ZahlungsAnteil = gutscheinResponse.UebergeordneterVertrag.ZahlungsAnteil,
                }
            };
        }
    }
}
