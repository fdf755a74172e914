/*
 * Turns the server's flat customer and contract answer into a per-customer tree of contracts and
 * tickets, and keeps a device copy in the TicketRepository. Each public loader first asks
 * AboOnlineService; a non-null answer counts as success. GetVertaegeFromAccountKey then groups
 * contracts under customers, and GetGueltigeBerechtigungen or GetUngueltigeBerechtigungen sorts
 * tickets by their end time against the current clock. A null answer sends the valid-ticket
 * loaders to the cache instead. The filters build new AboDaten, AboKunde and AboVertrag objects
 * rather than changing the input, but the ticket objects are shared with it.
 */
namespace Prinevik.Mobile.Module.Abo.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Briraria.Collections;
using Briraria.Diagnostics;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Services.Ticket;

public sealed class AboService : ITicketHandler
{
    private static readonly ILog Log = LogManager.GetLog(typeof(AboService));
    private readonly AboOnlineService aboOnlineService;
    private readonly TicketRepository ticketRepository;
    /// <summary>
    /// Holds the latest server answer. Each of the three loaders overwrites it, with null when the
    /// request failed, and each one reads it only within the same call.
    /// </summary>
    private AboOnlineAppAccountKundenVertragsDaten aboOnlineAppAccountKundenVertragsDaten;

    public AboService(AboOnlineService aboOnlineService, TicketRepository ticketRepository)
    {
        this.aboOnlineService = aboOnlineService;
        this.ticketRepository = ticketRepository;
    }

    /// <summary>
    /// When the server answers, the device cache is wiped and replaced with only the valid
    /// tickets; when it does not, the cached data for the login name is returned unfiltered.
    /// </summary>
    public async Task<IList<AboDaten>> GetBerechtigungenForAccount(Account account, bool lookForInactiveTickets = false)
    {
        try
        {
            IList<AboDaten> aboDaten = new List<AboDaten>();

            aboOnlineAppAccountKundenVertragsDaten = await this.aboOnlineService.GetAboDataFromUserAsync(account);
            if (aboOnlineAppAccountKundenVertragsDaten != null)
            {
                // The wipe runs before the mapping and the insert. If mapping throws, the catch
                // returns an empty list and the cache stays empty until the next successful load.
                this.ticketRepository.DeleteAllDataFromDevice(); // Lösche Daten immer, wenn neue Daten geholt werden können der Geräte-Datenbank
                aboDaten = this.GetVertaegeFromAccountKey(aboOnlineAppAccountKundenVertragsDaten);
                // The valid set is computed before the branch because the cache is filled with it
                // even when the expired set is returned.
                IList<AboDaten> gueltigeAboDaten = this.GetGueltigeBerechtigungen(aboDaten);
                if (lookForInactiveTickets)
                {
                    // Both filters read the same unfiltered aboDaten, so valid and expired results
                    // come from one server answer.
                    aboDaten = this.GetUngueltigeBerechtigungen(aboDaten);
                }
                else
                {
                    aboDaten = gueltigeAboDaten;
                }

                // The cache always receives the valid tickets, whichever set is returned.
                this.ticketRepository.Insert(gueltigeAboDaten, account);
            }
            else
            { // Lade Daten aus Briraria Datenbank
                aboDaten = this.ticketRepository.GetAboDaten(account.LoginName);
            }

            return aboDaten;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der gültigen AboDaten", ex);
            // Any exception, including one from the repository, ends in an empty list rather than
            // null.
            return new List<AboDaten>(); ;
        }
    }

    /// <summary>
    /// Differs from GetBerechtigungenForAccount in keeping contracts that have no valid ticket
    /// left. It is also what GetAboDaten returns.
    /// </summary>
    public async Task<IList<AboDaten>> GetGueltigeVertraegeForAccount(Account account)
    {
        try
        {
            IList<AboDaten> aboDaten = new List<AboDaten>();

            aboOnlineAppAccountKundenVertragsDaten = await this.aboOnlineService.GetAboDataFromUserAsync(account);
            if (aboOnlineAppAccountKundenVertragsDaten != null)
            {
                this.ticketRepository.DeleteAllDataFromDevice(); // Lösche Daten immer, wenn neue Daten geholt werden können der Geräte-Datenbank
                aboDaten = this.GetVertaegeFromAccountKey(aboOnlineAppAccountKundenVertragsDaten);
                // Passing true keeps a customer as long as it has contracts. For example, a
                // customer whose only contract holds just expired tickets is returned with an
                // empty ticket list here, but would be dropped by GetBerechtigungenForAccount.
                aboDaten = this.GetGueltigeBerechtigungen(aboDaten, true);
                this.ticketRepository.Insert(aboDaten, account);
            }
            else
            { // Lade Daten aus Briraria Datenbank
                aboDaten = this.ticketRepository.GetAboDaten(account.LoginName);
            }

            return aboDaten;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der gültigen AboDaten", ex);
            return new List<AboDaten>(); ;
        }
    }

    public async Task<IList<AboDaten>> GetUngueltigeBerechtigungenForAccount(Account account)
    {
        try
        {
            IList<AboDaten> aboDaten = new List<AboDaten>();

            // Prüfe auf ausgelaufene Tickets
            this.aboOnlineAppAccountKundenVertragsDaten = await this.aboOnlineService.GetAboDataFromUserAsync(account);
            // The cache is neither cleared nor written here, and it is not used as a fallback.
            // When the server gives no answer, the result is an empty list.
            if (this.aboOnlineAppAccountKundenVertragsDaten != null)
            {
                aboDaten = this.GetVertaegeFromAccountKey(this.aboOnlineAppAccountKundenVertragsDaten);
                aboDaten = this.GetUngueltigeBerechtigungen(aboDaten);
            }

            return aboDaten;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der unültigen AboDaten", ex);
            return new List<AboDaten>(); ;
        }
    }

    /// <summary>
    /// Passes through to the repository so callers can clear the cache without holding it.
    /// </summary>
    public void DeleteAllDataFromDevice() => this.ticketRepository.DeleteAllDataFromDevice();

    /// <summary>
    /// The contracts of the account with their still valid tickets.
    /// </summary>
    public Task<IList<AboDaten>> GetAboDaten(Account account) => this.GetGueltigeVertraegeForAccount(account);

    /// <summary>
    /// Purchased tickets as shown in the ticket list; expired tickets are left out.
    /// </summary>
    public IList<AboTicket> ConvertTickets(List<TicketResult> tickets) => tickets.Where(t => t.BerGueltigkeitsEnde >= DateTime.Now).Select(t => new AboTicket
    {
        Vorname = t.TicketHolder?.Vorname,
        Nachname = t.TicketHolder?.Nachname,
        GeburtsDatum = t.TicketHolder?.Geburtsdatum,
        BerGueltigkeitsBeginn = t.BerGueltigkeitsBeginn,
        BerGueltigkeitsEnde = t.BerGueltigkeitsEnde,
        BarcodeImagePngBase64 = Convert.ToBase64String(t.StaticTicketData.BarcodeImagePngBase64),
        ProduktBezeichnung = t.ProduktBezeichnung,
        ProduktArtBezeichnung = t.ProduktArtBezeichnung,
        PreisInEuroCent = t.PreisInCent,
        Preisstufe = t.PreisStufe,
        GekauftAm = t.Verkaufszeitpunkt,
        Vertragsnummer = t.Vertragsnummer,
    }).ToList();

    /// <summary>
    /// Stores the tickets on the device under the account, each in a contract of its own.
    /// </summary>
    public void AddTickets(Account account, IList<AboTicket> tickets) => this.ticketRepository.Insert(
        [new AboDaten { AboKunde = new AboKunde { Vertraege = tickets.Select(t => new AboVertrag { AboVertragId = t.Vertragsnummer.GetValueOrDefault(), Tickets = [t] }).ToList() } }], account);

    /// <summary>
    /// Copies each customer and contract and keeps only tickets whose end is now or later.
    /// Customers without an AboKunde are skipped. The result can be shorter than the input, but
    /// never longer.
    /// </summary>
    private IList<AboDaten> GetGueltigeBerechtigungen(IList<AboDaten> aboDaten, bool ignorBerechtigungen = false)
    {
        IList<AboDaten> filteredAboDaten = new List<AboDaten>();

        foreach (AboDaten aboDatum in aboDaten)
        {
            if (aboDatum.AboKunde != null)
            {
                AboDaten filteredAboDatum = new AboDaten();

                filteredAboDatum.AboKunde = new AboKunde()
                {
                    BuchungsKreisId = aboDatum.AboKunde.BuchungsKreisId,
                    FirmenName = aboDatum.AboKunde.FirmenName,
                    KundenNummer = aboDatum.AboKunde.KundenNummer,
                    MandantId = aboDatum.AboKunde.MandantId,
                    Nachname = aboDatum.AboKunde.Nachname,
                    Vorname = aboDatum.AboKunde.Vorname,
                    GeburtsDatum = aboDatum.AboKunde.GeburtsDatum,
                    Strasse = aboDatum.AboKunde.Strasse,
                    HausNummer = aboDatum.AboKunde.HausNummer,
                    HausNummerZusatz = aboDatum.AboKunde.HausNummerZusatz,
                    Postleitzahl = aboDatum.AboKunde.Postleitzahl,
                    Ort = aboDatum.AboKunde.Ort,
                };
                filteredAboDatum.AboKunde.Vertraege = new List<AboVertrag>();

                foreach (AboVertrag vertrag in aboDatum.AboKunde.Vertraege)
                {
                    AboVertrag filteredVertrag = new AboVertrag()
                    {
                        GueltigAb = vertrag.GueltigAb,
                        VertragArtLangText = vertrag.VertragArtLangText,
                        KuendigungsDatum = vertrag.KuendigungsDatum,
                        KuendigungsGrundLangText = vertrag.KuendigungsGrundLangText,
                        VertragsTyp = vertrag.VertragsTyp,
                        ProduktBezeichnung = vertrag.ProduktBezeichnung,
                        AboVertragId = vertrag.AboVertragId,
                    };

                    filteredVertrag.Tickets = new List<AboTicket>();

                    foreach (AboTicket ticket in vertrag.Tickets)
                    {
                        // The boundary counts as valid: a ticket ending exactly at DateTime.Now
                        // stays here, and GetUngueltigeBerechtigungen takes it only once the clock
                        // has passed its end.
                        if (ticket.BerGueltigkeitsEnde >= DateTime.Now)
                        {
                            filteredVertrag.Tickets.Add(ticket);
                        }
                    }

                    filteredAboDatum.AboKunde.Vertraege.Add(filteredVertrag);
                }

                // Vertraege was just rebuilt with one entry per source contract, so this only
                // checks whether the source had contracts. The else branch additionally needs at
                // least one contract with a remaining ticket.
                if (ignorBerechtigungen && !filteredAboDatum.AboKunde.Vertraege.IsNullOrEmpty()) // Vertrag ohne gültigen Berechtigungen zulassen
                {
                    filteredAboDaten.Add(filteredAboDatum);
                }
                else if (!filteredAboDatum.AboKunde.Vertraege.IsNullOrEmpty() && filteredAboDatum.AboKunde.Vertraege.Any(v => !v.Tickets.IsNullOrEmpty()))
                {
                    filteredAboDaten.Add(filteredAboDatum);
                }
            }
        }

        return filteredAboDaten;
    }

    /// <summary>
    /// Mirror of GetGueltigeBerechtigungen for tickets whose end lies before now, always requiring
    /// at least one such ticket.
    /// </summary>
    private IList<AboDaten> GetUngueltigeBerechtigungen(IList<AboDaten> aboDaten)
    {
        IList<AboDaten> filteredAboDaten = new List<AboDaten>();

        foreach (AboDaten aboDatum in aboDaten)
        {
            if (aboDatum.AboKunde != null)
            {
                AboDaten filteredAboDatum = new AboDaten();

                // The copy carries fewer fields than in GetGueltigeBerechtigungen: no address on
                // the customer, and below, no product name or contract id on contracts.
                filteredAboDatum.AboKunde = new AboKunde()
                {
                    BuchungsKreisId = aboDatum.AboKunde.BuchungsKreisId,
                    FirmenName = aboDatum.AboKunde.FirmenName,
                    KundenNummer = aboDatum.AboKunde.KundenNummer,
                    MandantId = aboDatum.AboKunde.MandantId,
                    Nachname = aboDatum.AboKunde.Nachname,
                    Vorname = aboDatum.AboKunde.Vorname,
                    GeburtsDatum = aboDatum.AboKunde.GeburtsDatum,
                };
                filteredAboDatum.AboKunde.Vertraege = new List<AboVertrag>();

                foreach (AboVertrag vertrag in aboDatum.AboKunde.Vertraege)
                {
                    AboVertrag filteredVertrag = new AboVertrag()
                    {
                        GueltigAb = vertrag.GueltigAb,
                        VertragArtLangText = vertrag.VertragArtLangText,
                        KuendigungsDatum = vertrag.KuendigungsDatum,
                        KuendigungsGrundLangText = vertrag.KuendigungsGrundLangText,
                        VertragsTyp = vertrag.VertragsTyp,
                    };

                    filteredVertrag.Tickets = new List<AboTicket>();

                    foreach (AboTicket ticket in vertrag.Tickets)
                    {
                        // Strictly earlier than now. Example: at 10:00 a ticket ending at 09:59 is
                        // collected here, while one ending at 10:00 is not.
                        if (ticket.BerGueltigkeitsEnde < DateTime.Now)
                        {
                            filteredVertrag.Tickets.Add(ticket);
                        }
                    }

                    filteredAboDatum.AboKunde.Vertraege.Add(filteredVertrag);
                }

                // A customer is returned only if some contract kept an expired ticket. Contracts
                // with none are still carried along inside such a customer.
                if (!filteredAboDatum.AboKunde.Vertraege.IsNullOrEmpty() && filteredAboDatum.AboKunde.Vertraege.Any(v => !v.Tickets.IsNullOrEmpty()))
                {
                    filteredAboDaten.Add(filteredAboDatum);
                }
            }
        }

        return filteredAboDaten;
    }

    /// <summary>
    /// Builds one AboDaten per server customer and attaches the matching contracts with their
    /// tickets. Customers that end up without a contract are left out.
    /// </summary>
    private IList<AboDaten> GetVertaegeFromAccountKey(AboOnlineAppAccountKundenVertragsDaten aboOnlineAppAccountKundenVertragsDaten)
    {
        IList<AboDaten> aboDaten = new List<AboDaten>();

        // Iteriere über alle Kunden
        foreach (AboOnlineAppKunde kunde in aboOnlineAppAccountKundenVertragsDaten.Kunden)
        {
            AboDaten aboKunden = new AboDaten
            {
                AboKunde = new AboKunde
                {
                    KundenNummer = kunde.KundeKey.KundenNummer,
                    BuchungsKreisId = kunde.KundeKey.BuchungsKreisId,
                    MandantId = kunde.KundeKey.MandantId,
                    FirmenName = kunde.FirmenName,
                    GeburtsDatum = kunde.GeburtsDatum,
                    Nachname = kunde.Nachname,
                    Vorname = kunde.Vorname,
                    Strasse = kunde.Strasse,
                    HausNummer = kunde.HausNummer,
                    HausNummerZusatz = kunde.HausNummerZusatz,
                    Postleitzahl = kunde.Postleitzahl,
                    Ort = kunde.Ort,
                },
            };

            // Suche Verträge, die zum gefundenen Kunden passen
            List<AboOnlineAppVertrag> vertraege = aboOnlineAppAccountKundenVertragsDaten.Vertraege
                .Where(v => (v.InhaberKey == kunde.KundeKey && v.AbweichenderNutzerKey == null) || v.AbweichenderNutzerKey == kunde.KundeKey).ToList();

            // The filter above assigns a contract to the customer that is its holder when there is
            // no differing user, and otherwise only to the differing user. Example: a contract
            // with holder A and differing user B is listed under B, not under A.
            aboKunden.AboKunde.Vertraege = new List<AboVertrag>();

            // Iteriere über alle Verträge, die zum Kunden gehören
            foreach (AboOnlineAppVertrag vertrag in vertraege)
            {
                // Text fields that may be null are replaced by empty strings, and the contract id
                // comes from VertragKey.
                aboKunden.AboKunde.Vertraege.Add(new AboVertrag
                {
                    GueltigAb = vertrag.GueltigAb,
                    VertragArtLangText = vertrag.VertragArtLangText,
                    KuendigungsDatum = vertrag.KuendigungsDatum,
                    KuendigungsGrundLangText = vertrag.KuendigungsGrundLangText ?? string.Empty,
                    VertragsTyp = vertrag.VertragsTyp,
                    Tickets = this.GetTickets(vertrag.StatischeBerechtigungen),
                    ProduktBezeichnung = vertrag.ProduktBezeichnung,
                    AboVertragId = vertrag.VertragKey.VertragId,
                });
            }

            if (!aboKunden.AboKunde.Vertraege.IsNullOrEmpty()) // Kunde ohne Vertrag soll nicht angezeigt werden
            {
                aboDaten.Add(aboKunden);
            }
        }

        return aboDaten;
    }

    /// <summary>
    /// Maps each static entitlement to one AboTicket in order, replacing null texts with empty
    /// strings.
    /// </summary>
    private IList<AboTicket> GetTickets(AboOnlineAppStatischeBerechtigung[] statischeBerechtigungen)
    {
        IList<AboTicket> berechtigungen = new List<AboTicket>();
        foreach (AboOnlineAppStatischeBerechtigung t in statischeBerechtigungen)
        {
            // An id of 0 or less yields an empty number and a hidden number field. For example,
            // 4711 becomes "4711" and is shown.
            berechtigungen.Add(new AboTicket
            {
                BarcodeContentHex = t.BarcodeContentHex ?? string.Empty,
                BarcodeImagePngBase64 = t.BarcodeImagePngBase64 ?? string.Empty,
                BerGueltigkeitsBeginn = t.BerGueltigkeitsBeginn,
                BerGueltigkeitsEnde = t.BerGueltigkeitsEnde,
                BerOrgLangText = t.BerOrgLangText ?? string.Empty,
                Berechtigungsnummer = t.StatischeBerechtigungId > 0 ? t.StatischeBerechtigungId.ToString() : string.Empty,
                IsBerechtigungsnummerVisible = t.StatischeBerechtigungId > 0,
                Mitnahmeregeln = t.Mitnahmeregeln ?? string.Empty,
                MwstInProzent = t.MwstInProzent,
                PreisInEuroCent = t.PreisInEuroCent,
                ProduktBezeichnung = t.ProduktBezeichnung ?? string.Empty,
                ProduktPersoenlich = t.ProduktPersoenlich,
                RelationLangText = t.RelationLangText ?? string.Empty,
            });
        }

        return berechtigungen;
    }
}
