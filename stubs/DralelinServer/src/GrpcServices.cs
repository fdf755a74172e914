// Stand-in for the company's server (not part of the product): the MaaS gRPC services the app's client classes call,
// generated server side from 020's .proto files. Every call but CheckVersion needs "Authorization: Basic
// base64(login:password)" of an activated account.
using System.Text;
using Dralelin.Maas;
using Dralelin.Maas.Metadata;
using Dralelin.Maas.ProduktInfo;
using Dralelin.Maas.Service.Abo.Vertrag;
using Dralelin.Maas.Service.Accounts;
using Dralelin.Maas.Service.Receipts;
using Dralelin.Maas.Service.Tickets;
using Dralelin.MaaS.Service.KundenFavoriten;
using Dralelin.MaaS.Service.PaymentProvider;
using Dralelin.MaaS.Service.Warenkorb;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using BoolResponse = Dralelin.MaaS.Service.PaymentProvider.BoolResponse;
using PaymentMethod = Dralelin.MaaS.Service.PaymentProvider.PaymentMethod;
using Purchase = Dralelin.Maas.Service.Receipts.Purchase;
using StringValue = Dralelin.MaaS.Service.PaymentProvider.StringValue;

namespace DralelinServer;

internal static class Auth
{
    public static ServerAccount Caller(this ServerState s, ServerCallContext context)
    {
        var header = context.RequestHeaders.GetValue("authorization");
        if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
        {
            string text;
            try { text = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..].Trim())); }
            catch (FormatException) { text = ""; }
            var colon = text.IndexOf(':');
            if (colon > 0 && s.Authenticate(text[..colon], text[(colon + 1)..]) is { } account) return account;
        }
        throw new RpcException(new Status(StatusCode.Unauthenticated, "Die Anmeldedaten sind ungültig."));
    }

    public static string KundennummerOf(ServerAccount account) => account.Kundennummer?.ToString() ?? "";
}

public sealed class MetadataService(ServerState s) : ProtoMetadata.ProtoMetadataBase
{
    /// <summary>The "api-version" header the app sends decides: below the policy's minimum the app is outdated.</summary>
    public override Task<VersionReply> CheckVersion(VersionRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var policy = s.Start.Version;
            var sent = context.RequestHeaders.GetValue("api-version")?.Split('+')[0];
            var result = !Version.TryParse(sent, out var version) || !Version.TryParse(policy.MinApiVersion.Split('+')[0], out var min)
                ? VersionCheckResult.VcrUnknown
                : version < min ? VersionCheckResult.VcrOutdated : VersionCheckResult.VcrValid;
            return Task.FromResult(new VersionReply
            {
                ServerApiVersion = policy.ServerApiVersion,
                VersionCheckResult = result,
                AppStoreLink = request.Platform == Platform.Ios ? policy.IosStoreLink : policy.AndroidStoreLink,
                LatestAppVersion = policy.LatestAppVersion,
            });
        }
    }
}

public sealed class AccountService(ServerState s) : ProtoAccount.ProtoAccountBase
{
    public override Task<GetUserProfileResponse> GetUserProfile(Empty request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var response = new GetUserProfileResponse();
            if (account.Profil != null) response.Person = account.Profil.Clone();
            return Task.FromResult(response);
        }
    }

    /// <summary>The first saved profile makes the account a customer: it gets its customer number here.</summary>
    public override Task<Empty> InsertOrUpdateUserProfile(InsertOrUpdateUserProfileRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            if (request.Person == null || string.IsNullOrWhiteSpace(request.Person.FirstName) || string.IsNullOrWhiteSpace(request.Person.LastName))
                throw new RpcException(new Status(StatusCode.InvalidArgument, "Vorname und Nachname sind erforderlich."));
            account.Kundennummer ??= s.NextKundennummer();
            account.Profil = request.Person.Clone();
            account.Profil.CustomerId = account.Kundennummer;
            return Task.FromResult(new Empty());
        }
    }

    public override Task<Empty> DeactivateAccount(Empty request, ServerCallContext context)
    {
        lock (s)
        {
            s.Caller(context).Deaktiviert = true;
            return Task.FromResult(new Empty());
        }
    }
}

public sealed class TicketService(ServerState s) : ProtoTicket.ProtoTicketBase
{
    public override Task<AccountTicketsReply> GetAccountTickets(Empty request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var reply = new AccountTicketsReply();
            foreach (var contract in s.Contracts.Where(c => c.AccountId == account.Id))
            {
                var group = new AccountContractTickets { ContractId = contract.VertragId };
                if (Abo.CurrentTicket(s, contract, DateTime.Now) is { } ticket) group.Tickets.Add(ticket);
                reply.Contracts.Add(group);
            }
            if (s.LooseTickets.TryGetValue(account.Id, out var loose))
                reply.Contracts.Add(new AccountContractTickets { Tickets = { loose.Where(t => t.ValidUntil.ToDateTime() > DateTime.UtcNow) } });
            return Task.FromResult(reply);
        }
    }
}

public sealed class VertragService(ServerState s) : MaasVertragServices.MaasVertragServicesBase
{
    public override Task<ProtoAboVertragDetails> GetVertragDetailForVertragId(ProtoVertragDetailRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var contract = s.Contracts.FirstOrDefault(c => c.VertragId == request.VertragNummer)
                ?? throw new RpcException(new Status(StatusCode.NotFound, "Der Vertrag ist nicht vorhanden."));
            if (contract.AccountId != account.Id) throw new RpcException(new Status(StatusCode.PermissionDenied, "Keine Berechtigung für diesen Vertrag."));
            return Task.FromResult(Abo.Details(contract));
        }
    }

    public override Task<ProtoAboVertragDetailsList> GetVertragDetailsForKunde(Empty request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            return Task.FromResult(new ProtoAboVertragDetailsList { Vertraege = { s.Contracts.Where(c => c.AccountId == account.Id).Select(Abo.Details) } });
        }
    }

    /// <summary>Only to an active PSP method of the caller, and only once a day per contract.</summary>
    public override Task<ProtoChangeZahlungsmittelResponse> ChangeZahlungsmittelForVertrag(ProtoChangeZahlungsmittelRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var contract = s.Contracts.FirstOrDefault(c => c.VertragId == request.VertragNummer && c.AccountId == account.Id);
            var method = s.PaymentMethods.FirstOrDefault(m => m.Kundennummer == Auth.KundennummerOf(account) && m.Method.StateType == "ACTIVE"
                && m.Method.Id == request.Zahlungsmittel?.Psp?.PaymentMethod?.Id);
            string? fehler = contract == null ? "Der Vertrag ist nicht vorhanden."
                : method == null ? "Die Zahlungsmethode ist nicht vorhanden oder nicht aktiv."
                : contract.ZahlungsmittelGeaendert?.Date == DateTime.Today ? "Die Zahlungsmethode darf nur einmal am Tag geändert werden."
                : null;
            if (fehler != null) return Task.FromResult(new ProtoChangeZahlungsmittelResponse { Success = false, Message = fehler });
            contract!.Zahlungsmittel = new Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoVertragZahlungsmittel
            {
                KundenNummer = contract.Kundennummer,
                GueltigAb = Abo.Ts(DateTime.Now),
                ZahlungsmittelGruppe = "PSP",
                Psp = new Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoZahlungsmittelPSP { PaymentMethod = method!.Method.Clone() },
            };
            contract.ZahlungsmittelGeaendert = DateTime.Now;
            return Task.FromResult(new ProtoChangeZahlungsmittelResponse { Success = true, Message = "" });
        }
    }
}

public sealed class VertragVerwaltungService(ServerState s) : ProtoVertragVerwaltung.ProtoVertragVerwaltungBase
{
    public override Task<KuendigungResponse> KuendigeVertrag(KuendigeVertragRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            if (request.KuendigungsDatum == null) return Task.FromResult(new KuendigungResponse { Result = KuendigungResultStatus.KuendigungFehlgeschlagen });
            return Task.FromResult(new KuendigungResponse { Result = Abo.Kuendige(s, account, request.VertragNummer, request.KuendigungsDatum.ToDateTime().ToLocalTime()) });
        }
    }
}

public sealed class ProduktAngebotService(ServerState s) : ProtoProduktAngebot.ProtoProduktAngebotBase
{
    public override Task<CheckGutscheinResponse> CheckGutscheinForSystemAngebot(CheckGutscheinRequest request, ServerCallContext context)
    {
        lock (s)
        {
            s.Caller(context);
            return Task.FromResult(Check(s, request.GutscheinCode, request.AngebotId, out _));
        }
    }

    public static CheckGutscheinResponse Check(ServerState s, string? code, int angebotId, out Gutschein? gutschein)
    {
        gutschein = s.Start.Gutscheine.FirstOrDefault(g => !g.Verbraucht && string.Equals(g.Code, code?.Trim(), StringComparison.OrdinalIgnoreCase));
        if (gutschein == null) return new CheckGutscheinResponse { Result = GutscheinCheckResult.Ungueltig };
        if (gutschein.AngebotIds.Length > 0 && !gutschein.AngebotIds.Contains(angebotId))
            return new CheckGutscheinResponse { Result = GutscheinCheckResult.AngebotNichtErlaubt };
        return new CheckGutscheinResponse
        {
            Result = GutscheinCheckResult.Verfuegbar,
            RestPreisInCent = gutschein.RestPreisInCent,
            UebergeordneterVertrag = new UebergeordneterVertrag
            {
                FirmenName = gutschein.FirmenName,
                Typ = gutschein.Typ == "Schule" ? UebergeordneterVertragsTyp.Schule : UebergeordneterVertragsTyp.Firma,
                ZahlungsAnteil = gutschein.ZahlungsAnteil,
            },
        };
    }
}

/// <summary>The PSP side: payment methods are PENDING until a test completes them (<see cref="ServerState.CompletePaymentMethod"/>).</summary>
public sealed class PaymentService(ServerState s) : PaymentProvider.PaymentProviderBase
{
    private static BoolResponse Ok() => new() { Result = true };
    private static BoolResponse Fehler(string reason) => new() { Result = false, Code = 400, Reason = reason };

    public override Task<PaymentMethodAddResponse> AddPaymentMethod(PaymentMethodeAddRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            if (request.Customer?.Id != Auth.KundennummerOf(account) || account.Kundennummer == null)
                return Task.FromResult(new PaymentMethodAddResponse { Response = Fehler("Der Kunde gehört nicht zu diesem Konto.") });
            var id = Guid.NewGuid().ToString("N");
            var url = $"{s.RpcBaseUrl}psp/method/{id}";
            s.PaymentMethods.Add(new PspPaymentMethod
            {
                Kundennummer = request.Customer.Id,
                Method = new PaymentMethod { Id = id, Type = PaymentMethodType.CreditCard, ProviderType = request.ProviderType, StateType = "PENDING" },
                RedirectUrl = url,
                UrlSuccess = request.UrlSuccess,
            });
            return Task.FromResult(new PaymentMethodAddResponse { Response = Ok(), RedirectUrl = url });
        }
    }

    public override Task<PaymentMethodsResponse> GetPaymentMethodsAll(StringValue request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            if (request.Value != Auth.KundennummerOf(account))
                return Task.FromResult(new PaymentMethodsResponse { Response = Fehler("Der Kunde gehört nicht zu diesem Konto.") });
            return Task.FromResult(new PaymentMethodsResponse
            {
                Response = Ok(),
                Methods = { s.PaymentMethods.Where(m => m.Kundennummer == request.Value).Select(m => m.Method.Clone()) },
            });
        }
    }

    public override Task<BoolResponse> DeletePaymentMethod(PaymentMethodDeleteRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var method = s.PaymentMethods.FirstOrDefault(m => m.Kundennummer == Auth.KundennummerOf(account) && m.Kundennummer == request.CustomerId && m.Method.Id == request.PaymentMethodId);
            if (method == null) return Task.FromResult(Fehler("Die Zahlungsmethode ist nicht vorhanden."));
            s.PaymentMethods.Remove(method);
            return Task.FromResult(Ok());
        }
    }
}

/// <summary>
/// Two steps: Prepare records the cart and, for a PSP payment, a payment at the PSP (unpaid until a test marks it
/// paid, <see cref="ServerState.MarkPaid"/>); Accomplish then creates the contract and tickets. A SEPA mandate is
/// recorded with the contract and needs no PSP.
/// </summary>
public sealed class WarenkorbServiceImpl(ServerState s) : WarenkorbService.WarenkorbServiceBase
{
    public override Task<PrepareWarenkorbKaufReply> PrepareWarenkorbKauf(PrepareWarenkorbKaufRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var cart = request.Warenkorb;
            var fehler = Pruefe(account, cart);
            if (fehler != null) return Task.FromResult(new PrepareWarenkorbKaufReply { PaymentPreperationErfolgreich = false, PaymentError = fehler });
            var reply = new PrepareWarenkorbKaufReply { WarenkorbId = Guid.NewGuid().ToString("N"), PaymentPreperationErfolgreich = true };
            var betrag = cart.WarenkorbItems.Sum(i => i.PreisInCent);
            if (cart.Payment?.Psp != null && betrag > 0)
            {
                var id = Guid.NewGuid().ToString("N");
                var payment = new PspPayment { Id = id, AccountId = account.Id, BetragInCent = betrag, RedirectUrl = $"{s.RpcBaseUrl}psp/pay/{id}" };
                s.Payments.Add(payment);
                reply.PaymentId = payment.Id;
                reply.PaymentRedirectUrl = payment.RedirectUrl;
            }
            s.Carts.Add(new Cart { Id = reply.WarenkorbId, AccountId = account.Id, PaymentId = reply.PaymentId });
            return Task.FromResult(reply);
        }
    }

    public override Task<AccomplishWarenkorbKaufReply> AccomplishWarenkorbKauf(AccomplishWarenkorbKaufRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var cart = s.Carts.FirstOrDefault(c => c.Id == request.WarenkorbId && c.AccountId == account.Id && !c.Abgeschlossen);
            var reply = new AccomplishWarenkorbKaufReply { WarenkorbId = request.WarenkorbId, PaymentId = cart?.PaymentId };
            var fehler = cart == null ? "Der Warenkorb ist nicht vorhanden oder bereits abgeschlossen." : Pruefe(account, request.Warenkorb);
            var payment = s.Payments.FirstOrDefault(p => p.Id == cart?.PaymentId);
            if (fehler == null && cart!.PaymentId != null && payment?.Paid != true) fehler = "Die Zahlung wurde nicht abgeschlossen.";
            if (fehler != null)
            {
                reply.PaymentErfolgreich = false;
                reply.PaymentError = fehler;
                reply.SignierungErfolgreich = false;
                reply.SignierungErrors.Add("Nicht signiert: " + fehler);
                return Task.FromResult(reply);
            }
            cart!.Abgeschlossen = true;
            var jetzt = DateTime.Now;
            var kauf = new PurchaseRecord { CartId = cart.Id, AccountId = account.Id, Zeitpunkt = jetzt };
            var anlage = request.Warenkorb.AboAnlage;
            foreach (var item in request.Warenkorb.WarenkorbItems)
            {
                Ticket? ticket;
                if (anlage != null)
                {
                    var gutschein = anlage.GutscheinCode == null ? null : ProduktAngebotService.Check(s, anlage.GutscheinCode, (int)(item.AboProduktAngebotId ?? 0), out var g) is { Result: GutscheinCheckResult.Verfuegbar } ? g : null;
                    if (gutschein != null) gutschein.Verbraucht = true;
                    var contract = new ServerContract
                    {
                        VertragId = s.NextVertragId(),
                        AccountId = account.Id,
                        Kundennummer = account.Kundennummer!.Value,
                        Item = item.Clone(),
                        Beginn = anlage.AboGueltigAb.ToDateTime().ToLocalTime(),
                        Zahlungsmittel = Abo.Zahlungsmittel(s, account, request.Warenkorb.Payment ?? new WarenkorbPayment { Sepa = new WarenkorbPaymentSepa() }),
                        Inhaber = Abo.Inhaber(account, anlage.AbweichenderNutzer),
                        RestPreisInCent = gutschein?.RestPreisInCent ?? item.PreisInCent,
                        ZahlungsAnteil = gutschein?.ZahlungsAnteil,
                    };
                    s.Contracts.Add(contract);
                    ticket = Abo.CurrentTicket(s, contract, jetzt);
                }
                else
                {
                    var von = item.Gueltigkeitsbeginn?.ToDateTime().ToLocalTime() ?? jetzt;
                    var dauer = s.Produkte.TryGetValue(item.ProduktId, out var p) && p.DauerMinuten > 0 ? p.DauerMinuten : 1440;
                    var holder = item.FahrgastNachname == "" || item.FahrgastGeburtsdatum == null ? null
                        : new TicketHolder { Firstname = item.FahrgastVorname, Lastname = item.FahrgastNachname, DateOfBirth = item.FahrgastGeburtsdatum };
                    ticket = Abo.MakeTicket(s, item, von, von.AddMinutes(dauer), jetzt, null, holder);
                    if (!s.LooseTickets.TryGetValue(account.Id, out var list)) s.LooseTickets[account.Id] = list = [];
                    list.Add(ticket);
                }
                if (ticket != null)
                {
                    reply.Tickets.Add(ticket);
                    kauf.Tickets.Add(ticket);
                }
            }
            s.Purchases.Add(kauf);
            reply.PaymentErfolgreich = true;
            reply.SignierungErfolgreich = true;
            reply.VerkaufsZeitPunkt = Abo.Ts(jetzt);
            return Task.FromResult(reply);
        }
    }

    private string? Pruefe(ServerAccount account, Warenkorb? cart)
    {
        if (cart == null || cart.WarenkorbItems.Count == 0) return "Der Warenkorb ist leer.";
        if (account.Kundennummer == null || cart.KundenNummer != account.Kundennummer) return "Die Kundennummer gehört nicht zu diesem Konto.";
        var betrag = cart.WarenkorbItems.Sum(i => i.PreisInCent);
        if (cart.Payment?.Psp != null && s.PaymentMethods.All(m => m.Method.Id != cart.Payment.Psp.PaymentMethodId || m.Method.StateType != "ACTIVE" || m.Kundennummer != Auth.KundennummerOf(account)))
            return "Die Zahlungsmethode ist nicht vorhanden oder nicht aktiv.";
        if (cart.Payment?.Sepa != null && !Abo.IbanGueltig(cart.Payment.Sepa.Iban)) return "Die IBAN ist ungültig.";
        // a subscription needs a payment unless its voucher leaves nothing to pay
        if (cart.Payment == null && (betrag > 0 || cart.AboAnlage != null && cart.WarenkorbItems.Any(i =>
                ProduktAngebotService.Check(s, cart.AboAnlage.GutscheinCode, (int)(i.AboProduktAngebotId ?? 0), out _) is not { Result: GutscheinCheckResult.Verfuegbar, RestPreisInCent: 0 })))
            return "Es wurde keine Zahlungsart angegeben.";
        if (cart.AboAnlage is { } anlage)
        {
            var beginn = anlage.AboGueltigAb?.ToDateTime().ToLocalTime();
            if (beginn == null || beginn.Value < new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)) return "Das Abo kann nicht rückwirkend beginnen.";
            if (anlage.GutscheinCode != null && cart.WarenkorbItems.Any(i => ProduktAngebotService.Check(s, anlage.GutscheinCode, (int)(i.AboProduktAngebotId ?? 0), out _).Result != GutscheinCheckResult.Verfuegbar))
                return "Der Gutschein ist nicht gültig.";
        }
        return null;
    }
}

public sealed class ReceiptService(ServerState s) : ProtoReceipt.ProtoReceiptBase
{
    public override Task<Purchases> GetPurchasesForCustomer(Empty request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            return Task.FromResult(new Purchases
            {
                Purchases_ =
                {
                    s.Purchases.Where(p => p.AccountId == account.Id).Select(p => new Purchase
                    {
                        CartId = p.CartId,
                        CustomerNumber = Auth.KundennummerOf(account),
                        PurchaseDate = Abo.Ts(p.Zeitpunkt),
                        ReceiptStatus = p.BelegVersendet ? ReceiptStatus.Sent : ReceiptStatus.Available,
                        Products =
                        {
                            p.Tickets.Select(t => new PurchaseProduktEntry
                            {
                                ProductName = t.ProductName, PriceInCent = t.PriceInCent, PriceTier = t.PriceTier, ValidFrom = t.ValidFrom,
                                ValidUntil = t.ValidUntil, TravelRelation = t.TravelRelation, ProductGroup = t.ProductGroup, ProductCategory = t.ProductCategory,
                            })
                        },
                    })
                },
            });
        }
    }

    /// <summary>The receipt goes by mail to the account's address.</summary>
    public override Task<RequestReceiptResponse> RequestReceipt(ReceiptRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var purchase = s.Purchases.FirstOrDefault(p => p.AccountId == account.Id && p.CartId == request.CartId);
            if (purchase == null) return Task.FromResult(new RequestReceiptResponse { Status = ReceiptStatus.NotFound });
            var lines = purchase.Tickets.Select(t => $"{t.ProductName}: {t.PriceInCent / 100m:0.00} EUR");
            s.SentMails.Add(new SentMail(account.LoginName, $"Ihr Beleg zum Kauf vom {purchase.Zeitpunkt:dd.MM.yyyy}", string.Join("\n", lines)));
            purchase.BelegVersendet = true;
            return Task.FromResult(new RequestReceiptResponse { Status = ReceiptStatus.Sent });
        }
    }
}

/// <summary>Connection favourites per account, keyed by their alias.</summary>
public sealed class FavoritenService(ServerState s) : ProtoKundenFavoriten.ProtoKundenFavoritenBase
{
    private static Dralelin.MaaS.Service.KundenFavoriten.BoolResponse Result(bool ok, string? reason = null) =>
        ok ? new() { Result = true } : new() { Result = false, Reason = reason ?? "" };

    public override Task<CreateVerbindungFavoritResponse> CreateVerbindungFavorit(WriteVerbindungFavoritRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var favorit = request.VerbindungFavorit;
            if (favorit == null || account.Favoriten.Any(f => f.Alias == favorit.Alias))
                return Task.FromResult(new CreateVerbindungFavoritResponse { Response = Result(false, "Der Favorit ist bereits vorhanden.") });
            account.Favoriten.Add(favorit.Clone());
            return Task.FromResult(new CreateVerbindungFavoritResponse { Response = Result(true), Favorit = favorit });
        }
    }

    public override Task<Dralelin.MaaS.Service.KundenFavoriten.BoolResponse> UpdateVerbindungFavorit(WriteVerbindungFavoritRequest request, ServerCallContext context)
    {
        lock (s)
        {
            var account = s.Caller(context);
            var index = account.Favoriten.FindIndex(f => f.Alias == request.VerbindungFavorit?.Alias);
            if (index < 0) return Task.FromResult(Result(false, "Der Favorit ist nicht vorhanden."));
            account.Favoriten[index] = request.VerbindungFavorit!.Clone();
            return Task.FromResult(Result(true));
        }
    }

    public override Task<VerbindungFavorit> GetVerbindungFavorit(Dralelin.MaaS.Service.KundenFavoriten.StringValue request, ServerCallContext context)
    {
        lock (s)
        {
            return Task.FromResult(s.Caller(context).Favoriten.FirstOrDefault(f => f.Alias == request.Value)?.Clone()
                ?? throw new RpcException(new Status(StatusCode.NotFound, "Der Favorit ist nicht vorhanden.")));
        }
    }

    public override Task<VerbindungFavoriten> GetAllVerbindungFavorit(Empty request, ServerCallContext context)
    {
        lock (s)
        {
            return Task.FromResult(new VerbindungFavoriten { VerbindungFavoriten_ = { s.Caller(context).Favoriten.OrderBy(f => f.SortOrder).Select(f => f.Clone()) } });
        }
    }

    public override Task<Dralelin.MaaS.Service.KundenFavoriten.BoolResponse> DeleteVerbindungFavorit(Dralelin.MaaS.Service.KundenFavoriten.StringValue request, ServerCallContext context)
    {
        lock (s)
        {
            return Task.FromResult(Result(s.Caller(context).Favoriten.RemoveAll(f => f.Alias == request.Value) > 0, "Der Favorit ist nicht vorhanden."));
        }
    }
}
