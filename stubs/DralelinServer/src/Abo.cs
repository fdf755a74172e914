// Stand-in for the company's server (not part of the product): the subscription rules shared by the gRPC and the
// XML RPC side (tickets of a contract, cancellation, contract details, purchases).
using Dralelin.Maas.Service.Abo.Vertrag;
using Dralelin.Maas.Service.Abo.Zahlungsmittel;
using Dralelin.Maas.Service.Tickets;
using Dralelin.MaaS.Service.Warenkorb;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;

namespace DralelinServer;

public static class Abo
{
    /// <summary>A 1x1 PNG: the stand-in signs no real barcode image.</summary>
    private static readonly ByteString BarcodePng = ByteString.FromBase64(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

    public static Timestamp Ts(DateTime local) => Timestamp.FromDateTime(local.ToUniversalTime());

    public static DateTime MonatsEnde(DateTime tag) => new DateTime(tag.Year, tag.Month, 1).AddMonths(1).AddSeconds(-1);

    public static Ticket MakeTicket(ServerState s, WarenkorbItem item, DateTime von, DateTime bis, DateTime kauf, int? vertragId, TicketHolder? inhaber)
    {
        s.Produkte.TryGetValue(item.ProduktId, out var produkt);
        string? start = item.StartTarifgebietNummer?.ToString(), ziel = item.ZielTarifgebietNummer?.ToString();
        return new Ticket
        {
            ProductId = item.ProduktId,
            ProductName = item.ProduktBeschreibung ?? produkt?.Bezeichnung ?? "",
            ProductGroup = produkt?.Gruppe,
            ProductCategory = produkt?.Art,
            PriceTier = item.Preisstufe ?? produkt?.Preisstufe,
            DurationMinutes = produkt?.DauerMinuten,
            PriceInCent = item.PreisInCent,
            ContractId = vertragId,
            ValidFrom = Ts(von),
            ValidUntil = Ts(bis),
            PurchaseTime = Ts(kauf),
            StaticTicketData = new StaticTicketData
            {
                BarcodeContent = ByteString.CopyFromUtf8($"DRALELIN|{vertragId}|{item.ProduktId}|{von:yyyyMMddHHmm}|{bis:yyyyMMddHHmm}|{inhaber?.Lastname}"),
                BarcodeImagePng = BarcodePng,
            },
            TicketHolder = inhaber,
            TravelRelation = new TravelRelationDescription
            {
                TravelRelationName = item.Relation,
                StartAreaCode = start,
                DestinationAreaCode = ziel,
                StartAreaName = start != null && s.Gebiete.TryGetValue(start, out var sn) ? sn : null,
                DestinationAreaName = ziel != null && s.Gebiete.TryGetValue(ziel, out var zn) ? zn : null,
                StartStopName = item.StartHaltestellenBezeichnung,
            },
        };
    }

    /// <summary>The ticket of the month the contract is in now (or starts in); none once it has ended.</summary>
    public static Ticket? CurrentTicket(ServerState s, ServerContract c, DateTime now)
    {
        var monat = c.Beginn > now ? c.Beginn : now;
        var von = new DateTime(monat.Year, monat.Month, 1);
        if (von < c.Beginn) von = c.Beginn;
        var bis = MonatsEnde(monat);
        if (c.KuendigungsDatum < bis) bis = c.KuendigungsDatum.Value;
        return von > bis ? null : MakeTicket(s, c.Item, von, bis, c.Beginn, c.VertragId, c.Inhaber);
    }

    public static ProtoAboVertragDetails Details(ServerContract c)
    {
        var details = new ProtoAboVertragDetails
        {
            VertragId = c.VertragId,
            Beginn = Ts(c.Beginn),
            InhaberKundenNummer = c.Kundennummer,
            ProduktId = c.Item.ProduktId,
            AusgabeArt = ProtoVertragsProduktAusgabeArt.KeineAusgabe,
            ZahlwegCode = c.Zahlungsmittel.ZahlungsmittelGruppe,
            AktuellesZahlungsmittel = c.Zahlungsmittel.Clone(),
            ZahlungsmittelGruppe = c.Zahlungsmittel.ZahlungsmittelGruppe,
            RestPreisInCent = c.RestPreisInCent,
            ZahlungsAnteil = c.ZahlungsAnteil,
        };
        if (c.KuendigungsDatum is { } ende)
        {
            details.Ende = Ts(ende);
            details.KuendigungsInfo = new ProtoKuendigungsInfo { KuendigungsDatum = Ts(ende), KuendigungsGrundCode = c.KuendigungsGrund ?? "" };
        }
        return details;
    }

    /// <summary>
    /// The rules the app's cancellation popup implies: only a month's last day, not in the past, and not before the
    /// earliest month end (the contract's first month, else this month up to the notice day of the contract's product, as
    /// the app reads it per product from its master data, else next month).
    /// </summary>
    public static KuendigungResultStatus Kuendige(ServerState s, ServerAccount account, int vertragId, DateTime datum)
    {
        var c = s.Contracts.FirstOrDefault(v => v.VertragId == vertragId);
        if (c == null) return KuendigungResultStatus.VertragNichtVorhanden;
        if (c.AccountId != account.Id) return KuendigungResultStatus.NichtBerechtigtFuerVertrag;
        if (c.KuendigungsDatum != null) return KuendigungResultStatus.KuendigungFehlgeschlagen;
        var tag = datum.Date;
        var heute = DateTime.Today;
        if (tag < heute) return KuendigungResultStatus.KuendigungRueckwirkendNichtMoeglich;
        if (tag.Day != DateTime.DaysInMonth(tag.Year, tag.Month)) return KuendigungResultStatus.KuendigungsDatumAmFalschenMonatstag;
        var frist = s.Start.Angebote.FirstOrDefault(a => a.ProduktId == c.Item.ProduktId)?.KuendigenBisMonatstag ?? s.Start.Einstellungen.KuendigenBisMonatstag;
        var fruehestens = MonatsEnde(c.Beginn.Date > heute ? c.Beginn : heute.Day <= frist ? heute : heute.AddMonths(1)).Date;
        if (tag < fruehestens) return KuendigungResultStatus.KuendigungsDatumZuFrueh;
        c.KuendigungsDatum = tag.AddDays(1).AddSeconds(-1);
        c.KuendigungsGrund = "KA";
        return KuendigungResultStatus.Erfolgreich;
    }

    public static string KuendigungText(KuendigungResultStatus status) => status switch
    {
        KuendigungResultStatus.VertragNichtVorhanden => "Der Vertrag ist nicht vorhanden.",
        KuendigungResultStatus.NichtBerechtigtFuerVertrag => "Keine Berechtigung für diesen Vertrag.",
        KuendigungResultStatus.KuendigungRueckwirkendNichtMoeglich => "Eine rückwirkende Kündigung ist nicht möglich.",
        KuendigungResultStatus.KuendigungsDatumAmFalschenMonatstag => "Gekündigt werden kann nur zum Monatsende.",
        KuendigungResultStatus.KuendigungsDatumZuFrueh => "Zu diesem Zeitpunkt kann der Vertrag noch nicht gekündigt werden.",
        KuendigungResultStatus.KuendigungFehlgeschlagen => "Der Vertrag ist bereits gekündigt.",
        _ => "",
    };

    /// <summary>ISO 13616 check (mod 97), as a bank would refuse a mandate for a wrong IBAN.</summary>
    public static bool IbanGueltig(string? iban)
    {
        var s = (iban ?? "").Replace(" ", "").ToUpperInvariant();
        if (s.Length < 15 || s.Length > 34 || !s.All(char.IsAsciiLetterOrDigit)) return false;
        int rest = 0;
        foreach (var ch in s[4..] + s[..4])
        {
            int v = char.IsDigit(ch) ? ch - '0' : ch - 'A' + 10;
            rest = (v > 9 ? rest * 100 + v : rest * 10 + v) % 97;
        }
        return rest == 1;
    }

    /// <summary>The contract's holder: the other user of the cart, else the account's own profile.</summary>
    public static TicketHolder? Inhaber(ServerAccount account, WarenkorbKunde? anderer)
    {
        if (anderer != null)
            return anderer.Geburtsdatum == null ? null : new TicketHolder { Firstname = anderer.Vorname, Lastname = anderer.Nachname, DateOfBirth = anderer.Geburtsdatum };
        var p = account.Profil;
        return p?.BirthDay == null ? null : new TicketHolder { Firstname = p.FirstName, Lastname = p.LastName ?? "", DateOfBirth = p.BirthDay, CustomerId = account.Kundennummer };
    }

    public static ProtoVertragZahlungsmittel Zahlungsmittel(ServerState s, ServerAccount account, WarenkorbPayment payment)
    {
        var zm = new ProtoVertragZahlungsmittel { KundenNummer = account.Kundennummer ?? 0, GueltigAb = Ts(DateTime.Now) };
        if (payment.Psp != null)
        {
            zm.ZahlungsmittelGruppe = "PSP";
            zm.Psp = new ProtoZahlungsmittelPSP
            {
                PaymentMethod = s.PaymentMethods.FirstOrDefault(m => m.Method.Id == payment.Psp.PaymentMethodId)?.Method.Clone()
                    ?? new Dralelin.MaaS.Service.PaymentProvider.PaymentMethod { Id = payment.Psp.PaymentMethodId, Type = payment.Psp.PaymentMethodType, ProviderType = payment.Psp.PaymentProviderType },
            };
        }
        else
        {
            zm.ZahlungsmittelGruppe = "SEPA";
            zm.Sepa = new ProtoZahlungsmittelSepa { Iban = payment.Sepa.Iban.Replace(" ", "").ToUpperInvariant(), Bankname = "", Bic = "" };
        }
        return zm;
    }
}
