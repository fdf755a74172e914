/*
 * Translates the app's cart objects into gRPC requests for a two-step purchase and maps the
 * replies back. PrepareWarenkorbKauf sends the cart with its payment choice and optional
 * subscription data, and returns the cart id, payment id and redirect URL. AccomplishWarenkorbKauf
 * sends the cart again with the ids it is given and turns the reply into ticket results. Each
 * method first gets an authorization header for the account from IAuthorization and passes it with
 * its call on the shared generated client. Failure flags in the replies are raised as exceptions
 * rather than returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Briraria.Diagnostics;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Prinevik.Mobile.Services.Ticket;
using Prinevik.Mobile.Services.Warenkorb;
using Prinevik.Mobile.Services.Warenkorb.Domain;
using Account = Prinevik.Mobile.Models.Account;

namespace Prinevik.Mobile.Services.MaaS.Services;

/// <summary>
/// Its only state is the two dependencies set once in the constructor. Each method builds a fresh
/// request per call.
/// </summary>
public sealed class WarenkorbGrpcService : IWarenkorbService
{
    /// <summary>
    /// Generated gRPC client for the cart service. Both purchase calls go through it, each with its
    /// own header.
    /// </summary>
    private readonly Dralelin.MaaS.Service.Warenkorb.WarenkorbService.WarenkorbServiceClient warenkorbClient;
    /// <summary>
    /// Supplies the account-specific header that every call must carry.
    /// </summary>
    private readonly IAuthorization authorization;

    public WarenkorbGrpcService(Dralelin.MaaS.Service.Warenkorb.WarenkorbService.WarenkorbServiceClient warenkorbClient,
        IAuthorization authorization)
    {
        // Both dependencies are checked up front, so a missing one fails at construction rather
        // than at the first purchase call.
        Assert.NotNull(warenkorbClient, nameof(warenkorbClient));
        Assert.NotNull(authorization, nameof(authorization));
        this.warenkorbClient = warenkorbClient;
        this.authorization = authorization;
    }

    /// <summary>
    /// Builds the prepare request from the domain cart. Payment and subscription data are added
    /// only when present. It then sends the request and returns the ids and redirect URL from the
    /// reply, or throws when the reply reports a failed payment preparation.
    /// </summary>
    public async Task<PrepareWarenkorbKaufReply> PrepareWarenkorbKauf(Warenkorb.Domain.Warenkorb warenkorb, Account account)
    {
        // The account must exist and have a customer number because the header is created from it.
        // The customer number sent in the request is taken from the cart itself.
        Assert.NotNull(account, nameof(account));
        Assert.NotNull(account.Kundennummer, "Kundennummer");

        // This is awaited before the request is built, so a failure to create the header aborts
        // the call before anything is sent.
        var header = await authorization.CreateHeaderAsync(account);
        // Each domain item is mapped field by field. Timestamp.FromDateTime accepts only UTC
        // values, so every date goes through ToUniversalTime first, which treats an
        // unspecified-kind date as local. Passenger names are trimmed, so a null name throws here.
        // The unsigned casts run in C#'s default unchecked context, so a start area of -1 would be
        // sent as 4294967295. Null via areas become an empty list because adding a null sequence
        // to the repeated field would throw.
        var request = new Dralelin.MaaS.Service.Warenkorb.PrepareWarenkorbKaufRequest
        {
            Warenkorb = new Dralelin.MaaS.Service.Warenkorb.Warenkorb
            {
                MandantId = warenkorb.MandantId,
                KundenNummer = warenkorb.KundenNummer,
                AufrufDurchExterneAppId = warenkorb.AufrufDurchExterneAppId,
                WarenkorbItems = { warenkorb.WarenkorbItems.Select(item => new Dralelin.MaaS.Service.Warenkorb.WarenkorbItem
                {
                    TarifVersionId = item.TarifVersionId,
                    TarifTyp = item.TarifTyp,
                    ProduktId = item.ProduktId,
                    ProduktBeschreibung = item.ProduktBeschreibung,
                    PreisInCent = item.PreisInCent,
                    PreisMwstInCent = item.PreisMwstInCent,
                    PreisMwstId = item.PreisMwstId,
                    Preisstufe = item.Preisstufe,
                    HauptProdukt = item.HauptProdukt,
                    StartTarifgebietNummer = (uint)item.StartTarifgebietNummer,
                    ZielTarifgebietNummer = (uint?)item.ZielTarifgebietNummer,
                    ViaTarifgebietNummern = { item.ViaTarifgebietNummer ?? new List<uint>() },
                    StartHaltestellenNummer = (uint?)item.StartHaltestellenNummer,
                    StartHaltestellenBezeichnung = item.StartHaltestellenBezeichnung,
                    Relation = item.Relation,
                    Gueltigkeitsbeginn = Timestamp.FromDateTime(item.Gueltigkeitsbeginn.ToUniversalTime()),
                    FahrgastVorname = item.FahrgastVorname.Trim(),
                    FahrgastNachname = item.FahrgastNachname.Trim(),
                    FahrgastGeburtsdatum = Timestamp.FromDateTime(item.FahrgastGeburtsdatum.ToUniversalTime()),
                    FahrgastGeschlecht = (Dralelin.Maas.Service.Tickets.VdvKaGeschlecht)item.FahrgastGeschlecht,
                    AboProduktAngebotId = item.AboProduktAngebotId,
                    PersonalisierungsTyp = Dralelin.Maas.Service.Tickets.TicketPersonalizationType.UicBarcodeAlsElektronischesTicket
                }) }
            },
            SimulatePaymentTriggerTransactionError = false
        };

        // Payment is optional. Without a payment object, the request's payment field stays unset.
        var warenkorbPayment = warenkorb.WarenkorbPayment;
        if (warenkorbPayment != null)
        {
            // The PSP case is tested first, so a payment carrying both PSP and SEPA data is sent
            // as PSP. With neither, the switch yields null and nothing is assigned. The enum casts
            // convert by numeric value, so the domain and wire enums must keep matching numbers.
            Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment payment = warenkorbPayment switch
            {
                { WarenkorbPaymentPsp: { } psp } => new Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment
                {
                    Psp = new Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentPsp
                    {
                        PaymentMethodId = psp.PaymentMethodId,
                        PaymentMethodType = (Dralelin.MaaS.Service.PaymentProvider.PaymentMethodType)psp.PaymentMethodType,
                        PaymentProviderType = (Dralelin.MaaS.Service.PaymentProvider.PaymentProviderType)psp.PaymentProviderType
                    }
                },
                { WarenkorbPaymentSepa: { } sepa } => new Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment
                {
                    Sepa = new Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentSepa
                    {
                        Iban = sepa.Iban
                    }
                },
                _ => null
            };
            if (payment != null)
                request.Warenkorb.Payment = payment;
        }

        // Subscription data is sent only when the object exists and has a start date. A differing
        // subscriber and a voucher code can then be added on top of it.
        if (warenkorb.WarenkorbAboAnlageDaten?.AboGueltigAb != null)
        {
            // The start date is converted to UTC for the same Timestamp requirement as the item
            // dates.
            request.Warenkorb.AboAnlage = new Dralelin.MaaS.Service.Warenkorb.WarenkorbAboAnlageDaten
            {
                AboGueltigAb = Timestamp.FromDateTime(warenkorb.WarenkorbAboAnlageDaten.AboGueltigAb.ToUniversalTime())
            };
            // A differing subscriber is copied field by field into a customer message. Its gender
            // field is set to a fixed enum value and its birth date is converted to UTC.
            if (warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten != null)
            {
                request.Warenkorb.AboAnlage.AbweichenderNutzer = new Dralelin.MaaS.Service.Warenkorb.WarenkorbKunde
                {
                    AnredeId = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.AnredeId,
                    Geschlecht = Dralelin.Maas.Service.Tickets.VdvKaGeschlecht.Mann,
                    Vorname = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Vorname,
                    Nachname = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Nachname,
                    Geburtsdatum = Timestamp.FromDateTime(warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Geburtsdatum.ToUniversalTime()),
                    Strasse = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Strasse,
                    Hausnummer = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Hausnummer,
                    HausnummerZusatz = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.HausnummerZusatz,
                    Postleitzahl = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Postleitzahl,
                    Ort = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Ort,
                    LandId = warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.LandId
                };
            }
            // The null check is needed because protobuf string setters reject null. Without a
            // voucher, the field is simply left unset.
            if (warenkorb.WarenkorbAboAnlageDaten.GutscheinCode != null)
                request.Warenkorb.AboAnlage.GutscheinCode = warenkorb.WarenkorbAboAnlageDaten.GutscheinCode;
        }

        // The header travels as call metadata. A non-OK gRPC status surfaces as an RpcException
        // from this await, before the reply flags are examined.
        var reply = await warenkorbClient.PrepareWarenkorbKaufAsync(request, header);
        // A failed preparation becomes a plain Exception carrying the server's payment error text,
        // so callers never receive a reply without ids.
        if (!reply.PaymentPreperationErfolgreich)
        {
            var message = reply.PaymentError;
            throw new Exception($"PaymentPreperation failed with errors: {message}");
        }

        // Only the three values the caller needs are copied from the reply.
        return new PrepareWarenkorbKaufReply
        {
            WarenkorbId = reply.WarenkorbId,
            PaymentId = reply.PaymentId,
            PaymentRedirectUrl = reply.PaymentRedirectUrl
        };
    }

    /// <summary>
    /// Sends the cart again together with the cart and payment ids passed in. It reuses the item,
    /// payment and subscription mapping of the prepare step, checks the signing and payment results
    /// in that order, and maps the issued tickets to local models.
    /// </summary>
    public async Task<AccomplishWarenkorbKaufReply> AccomplishWarenkorbKauf(
        AccomplishWarenkorbKaufRequest accomplishWarenkorbKaufRequest, Account account)
    {
        Assert.NotNull(account, nameof(account));
        Assert.NotNull(account.Kundennummer, "Kundennummer");

        var header = await authorization.CreateHeaderAsync(account);
        // The item mapping mirrors the prepare request, including UTC conversion, name trimming,
        // unsigned casts and the empty-list fallback, but with its own fixed personalization type.
        // The two ids link this call to an earlier prepared cart and payment. Both simulate flags
        // are fixed to false.
        var request = new Dralelin.MaaS.Service.Warenkorb.AccomplishWarenkorbKaufRequest
        {
            Warenkorb = new Dralelin.MaaS.Service.Warenkorb.Warenkorb
            {
                MandantId = accomplishWarenkorbKaufRequest.Warenkorb.MandantId,
                KundenNummer = accomplishWarenkorbKaufRequest.Warenkorb.KundenNummer,
                AufrufDurchExterneAppId = accomplishWarenkorbKaufRequest.Warenkorb.AufrufDurchExterneAppId,
                WarenkorbItems = { accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbItems.Select(item => new Dralelin.MaaS.Service.Warenkorb.WarenkorbItem
                {
                    TarifVersionId = item.TarifVersionId,
                    TarifTyp = item.TarifTyp,
                    ProduktId = item.ProduktId,
                    ProduktBeschreibung = item.ProduktBeschreibung,
                    PreisInCent = item.PreisInCent,
                    PreisMwstInCent = item.PreisMwstInCent,
                    PreisMwstId = item.PreisMwstId,
                    Preisstufe = item.Preisstufe,
                    HauptProdukt = item.HauptProdukt,
                    StartTarifgebietNummer = (uint)item.StartTarifgebietNummer,
                    ZielTarifgebietNummer = (uint?)item.ZielTarifgebietNummer,
                    ViaTarifgebietNummern = { item.ViaTarifgebietNummer ?? new List<uint>() },
                    StartHaltestellenNummer = (uint?)item.StartHaltestellenNummer,
                    StartHaltestellenBezeichnung = item.StartHaltestellenBezeichnung,
                    Relation = item.Relation,
                    Gueltigkeitsbeginn = Timestamp.FromDateTime(item.Gueltigkeitsbeginn.ToUniversalTime()),
                    FahrgastVorname = item.FahrgastVorname.Trim(),
                    FahrgastNachname = item.FahrgastNachname.Trim(),
                    FahrgastGeburtsdatum = Timestamp.FromDateTime(item.FahrgastGeburtsdatum.ToUniversalTime()),
                    FahrgastGeschlecht = (Dralelin.Maas.Service.Tickets.VdvKaGeschlecht)item.FahrgastGeschlecht,
                    AboProduktAngebotId = item.AboProduktAngebotId,
                    PersonalisierungsTyp = Dralelin.Maas.Service.Tickets.TicketPersonalizationType.VdvBarcodeAlsElektronischesTicket
                }) }
            },
            WarenkorbId = accomplishWarenkorbKaufRequest.WarenkorbId,
            PaymentId = accomplishWarenkorbKaufRequest.PaymentId,
            SimulatePaymentAccomplishTransactionError = false,
            SimulateSignierungError = false
        };

        // Uses the same payment selection as the prepare step: PSP is chosen before SEPA, and
        // nothing is set when neither is present.
        var warenkorbPayment = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbPayment;
        if (warenkorbPayment != null)
        {
            Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment payment = warenkorbPayment switch
            {
                { WarenkorbPaymentPsp: { } psp } => new Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment
                {
                    Psp = new Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentPsp
                    {
                        PaymentMethodId = psp.PaymentMethodId,
                        PaymentMethodType = (Dralelin.MaaS.Service.PaymentProvider.PaymentMethodType)psp.PaymentMethodType,
                        PaymentProviderType = (Dralelin.MaaS.Service.PaymentProvider.PaymentProviderType)psp.PaymentProviderType
                    }
                },
                { WarenkorbPaymentSepa: { } sepa } => new Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment
                {
                    Sepa = new Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentSepa
                    {
                        Iban = sepa.Iban
                    }
                },
                _ => null
            };
            if (payment != null)
                request.Warenkorb.Payment = payment;
        }

        // The subscription block is built whenever the object is present. The subscriber and
        // voucher follow the same null rules as in the prepare step.
        if (accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten != null)
        {
            request.Warenkorb.AboAnlage = new Dralelin.MaaS.Service.Warenkorb.WarenkorbAboAnlageDaten
            {
                AboGueltigAb = Timestamp.FromDateTime(accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AboGueltigAb.ToUniversalTime())
            };
            if (accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten != null)
            {
                request.Warenkorb.AboAnlage.AbweichenderNutzer = new Dralelin.MaaS.Service.Warenkorb.WarenkorbKunde
                {
                    AnredeId = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.AnredeId,
                    Geschlecht = Dralelin.Maas.Service.Tickets.VdvKaGeschlecht.Mann,
                    Vorname = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Vorname,
                    Nachname = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Nachname,
                    Geburtsdatum = Timestamp.FromDateTime(accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Geburtsdatum.ToUniversalTime()),
                    Strasse = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Strasse,
                    Hausnummer = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Hausnummer,
                    HausnummerZusatz = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.HausnummerZusatz,
                    Postleitzahl = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Postleitzahl,
                    Ort = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.Ort,
                    LandId = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten.LandId
                };
            }
            if (accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.GutscheinCode != null)
                request.Warenkorb.AboAnlage.GutscheinCode = accomplishWarenkorbKaufRequest.Warenkorb.WarenkorbAboAnlageDaten.GutscheinCode;
        }

        // The reply is awaited here. Transport failures throw before any of the result flags below
        // are read.
        var reply = await warenkorbClient.AccomplishWarenkorbKaufAsync(request, header);
        // Signing is checked before payment, so when both fail, the signing errors are the ones
        // reported. For example, errors "A" and "B" give "Signierung failed with errors: A; B".
        if (reply.SignierungErfolgreich == false)
        {
            var message = string.Join("; ", reply.SignierungErrors);
            throw new Exception($"Signierung failed with errors: {message}");
        }

        // Only reached after signing succeeded. The server's single payment error text goes into
        // the exception message.
        if (reply.PaymentErfolgreich == false)
            throw new Exception($"Payment failed with error: {reply.PaymentError}");

        // Reply timestamps are converted from UTC to the device's local time, except the holder's
        // birth date, which keeps the UTC kind from ToDateTime. The holder and travel relation are
        // mapped only when present and stay null otherwise. Static ticket data is read
        // unconditionally, so a ticket without it throws. Barcode content and image are copied out
        // of the protobuf byte strings into new arrays.
        var accomplishWarenkorbKaufReply = new AccomplishWarenkorbKaufReply
        {
            WarenkorbId = reply.WarenkorbId,
            VerkaufsZeitPunkt = reply.VerkaufsZeitPunkt.ToDateTime().ToLocalTime(),
            PaymentId = reply.PaymentId,
            Tickets = reply.Tickets.Select(ticket => new TicketResult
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
                        BarcodeImagePngBase64 = ticket.StaticTicketData.BarcodeImagePng.ToByteArray(),
                    },
                    TicketHolder = ticket.TicketHolder == null ? null : new TicketHolder
                    {
                        Vorname = ticket.TicketHolder.Firstname,
                        Nachname = ticket.TicketHolder.Lastname,
                        Geburtsdatum = ticket.TicketHolder.DateOfBirth.ToDateTime(),
                        Kundennummer = ticket.TicketHolder.CustomerId
                    },
                    Relation = ticket.TravelRelation == null ? null : new Relation
                    {
                        Name = ticket.TravelRelation.TravelRelationName,
                        StartTarifgebiet = ticket.TravelRelation.StartAreaCode,
                        ZielTarifgebiet = ticket.TravelRelation.DestinationAreaCode,
                        StartTarifgebietName = ticket.TravelRelation.StartAreaName,
                        ZielTarifgebietName = ticket.TravelRelation.DestinationAreaName,
                        StartZielName = ticket.TravelRelation.StartStopName
                    }
                }
            ).ToList()
        };

        // The ticket list is fully materialized with ToList, so the caller gets a finished reply
        // that no longer depends on the gRPC reply object.
        return accomplishWarenkorbKaufReply;
    }
}
