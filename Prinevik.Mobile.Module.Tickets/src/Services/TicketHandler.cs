/*
 * Loads a customer's tickets from the server or from the device store and decides which set to
 * show. GetAboDaten drives the flow: it may wipe stale stored data, counts the stored tickets that
 * are still valid, lets GetBerechtigungenForAccount fetch and convert online tickets
 * (ConvertTickets counts them), then lets GetGueltigeVertraegeForAccount add contract details. The
 * fields aboDaten, data and the two counters carry state between these calls, so
 * GetBerechtigungenForAccount has to run before the details step and before AddTickets. The online
 * set replaces the stored one only when it holds more valid tickets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dralelin.Modules.VertriebsSystem;
using CommunityToolkit.Maui.Views;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Google.Protobuf.Collections;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Services.MaaS.Services;
using Prinevik.Mobile.Services.Payment.Domain;
using Prinevik.Mobile.Services.Ticket;
using Dralelin.Maas.Service.Abo.Vertrag;
using Microsoft.Maui.Networking;
using PaymentMethodType = Prinevik.Mobile.Services.Payment.Domain.PaymentMethodType;

namespace Prinevik.Mobile.Module.Tickets.Services;

public sealed class TicketHandler : ITicketHandler
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TicketHandler));
    private readonly ITicketService ticketService;
    private readonly TicketRepository ticketRepository;
    private readonly VertragGrpcService vertragGrpcService;
    private readonly IAppConfig config;
    /// <summary>
    /// Result of the last load: the online list built by GetBerechtigungenForAccount, or the stored
    /// list once GetAboDaten falls back to it.
    /// </summary>
    private List<AboDaten> aboDaten;
    private List<AboDaten> offlineAboDaten;
    /// <summary>
    /// Incremented by ConvertTickets once per converted ticket, so every call to ConvertTickets
    /// adds to it until GetAboDaten resets it.
    /// </summary>
    private int amountOnlineTickets;
    private int amountOfflineTickets;
    /// <summary>
    /// The single AboDaten that GetBerechtigungenForAccount fills with one contract per online
    /// ticket and that AddTickets extends later.
    /// </summary>
    private AboDaten data;

    public TicketHandler(ITicketService ticketService, TicketRepository ticketRepository, VertragGrpcService vertragGrpcService, IAppConfig config)
    {
        this.ticketService = ticketService;
        this.ticketRepository = ticketRepository;
        this.vertragGrpcService = vertragGrpcService;
        this.config = config;
    }
    
    public async Task<IList<AboDaten>> GetAboDaten(Prinevik.Mobile.Models.Account account)
    {
        // Both counters are reset first, because they decide below which ticket set wins.
        amountOnlineTickets = 0;
        amountOfflineTickets = 0;
        // Runs before the stored data is read, so stored data wiped there is not counted.
        await CheckIfOfflineTicketNeedUpdate(account);
        offlineAboDaten = ticketRepository.GetAboDaten(account.LoginName).ToList();
        
        foreach (AboDaten abo in offlineAboDaten)
        {
            // Only stored entries whose customer number matches the account count toward the
            // offline total.
            if (abo.AboKunde?.KundenNummer.ToString() == account.Kundennummer)
            {
                foreach (var aboVertrag in abo.AboKunde.Vertraege)
                {
                    foreach (var offlineTicket in aboVertrag.Tickets)
                    {
                        // A ticket whose validity ended before now is skipped, so only current
                        // tickets compete with the online count.
                        if (offlineTicket.BerGueltigkeitsEnde < DateTime.Now) continue;
                        amountOfflineTickets++;
                    }
                }
            }
        }
        // Hol Berechtigungen für den Account
        await GetBerechtigungenForAccount(account);
        // Fills contract details in place on the contracts that GetBerechtigungenForAccount just
        // built.
        await GetGueltigeVertraegeForAccount(account);
        
        // Example: 3 valid stored tickets and 2 online ones give 2 <= 3, so the stored list is
        // kept; with 4 online tickets the online list is saved. A tie also keeps the stored list.
        if (aboDaten.IsNullOrEmpty() || amountOnlineTickets <= amountOfflineTickets)
        {
            aboDaten = offlineAboDaten;
        }
        else
        {
            InsertAboDataInDatabase(aboDaten, account);
            offlineAboDaten = aboDaten;
        }
        
        return aboDaten;
    }
    
    private void InsertAboDataInDatabase(List<AboDaten> aboData, Prinevik.Mobile.Models.Account account)
    {
        try
        {
            // Clears the whole store before inserting, so the insert replaces all data rather than
            // merging with it.
            ticketRepository.DeleteAllDataFromDevice();
            ticketRepository.Insert(aboData, account); 
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Speichern der Tickets in der Datenbank", ex);
        }
    }

    public async Task<IList<AboDaten>> GetBerechtigungenForAccount(Prinevik.Mobile.Models.Account account, bool lookForInactiveTickets = false)
    {
        try
        {
            // Both fields are replaced on every call, which drops any tickets AddTickets added to
            // the previous data.
            aboDaten = new List<AboDaten>();
            data = new AboDaten { AboKunde = new AboKunde { Vertraege = new List<AboVertrag>() } };

            List<TicketResult> tickets = await ticketService.GetTickets(account);
            if (tickets.IsNullOrEmpty())
            {
                // With no tickets the field stays an empty list and data is never added to it.
                return aboDaten;
            }

            // Holder name and birth date come from the first ticket returned, whether or not that
            // ticket is still valid.
            var firstTicket = tickets.FirstOrDefault();
            if (firstTicket != null)
            {
                data.AboKunde.Vorname = firstTicket.TicketHolder?.Vorname;
                data.AboKunde.Nachname = firstTicket.TicketHolder?.Nachname;
                data.AboKunde.GeburtsDatum = firstTicket.TicketHolder?.Geburtsdatum;
            }
            
            var aboTickets = ConvertTickets(tickets);
            if (aboTickets.IsNullOrEmpty())
            {
                return aboDaten;
            }
            
            // Each ticket becomes its own FlexTicket contract; a missing Vertragsnummer gives
            // contract id 0. HasVertragsDetails stays false until GetGueltigeVertraegeForAccount
            // finds matching details.
            foreach (var aboTicket in aboTickets)
            {
                if (aboTicket == null) continue;
                var vertragsTickets =new List<AboTicket>();
                vertragsTickets.Add(aboTicket);

                data.AboKunde.Vertraege.Add(new AboVertrag
                {
                    HasVertragsDetails = false,
                    AboVertragId = aboTicket.Vertragsnummer.GetValueOrDefault(),
                    VertragsTyp = VertragsTyp.FlexTicket,
                    Tickets = new List<AboTicket>(vertragsTickets)
                });
            }

            aboDaten.Add(data);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der gültigen AboDaten", ex);
            // On failure the caller gets a fresh empty list, while the field keeps the list
            // created above.
            return new List<AboDaten>();
        }

        return aboDaten;
    }
    
    public IList<AboDaten> GetOnlyValidTickets(IList<AboDaten> aboDaten)
    {
        // Copies only the list; the AboDaten objects are shared, so the removals below change the
        // caller's contracts as well.
        var aboTickets = new List<AboDaten>(aboDaten);

        foreach (var abo in aboTickets)
        {
            foreach (var aboVertrag in abo.AboKunde.Vertraege)
            {
                // ToList takes a snapshot so that tickets can be removed from the contract while
                // it is being looped over.
                foreach (var ticket in aboVertrag.Tickets.ToList())
                {
                    // Holder data is copied onto each ticket before the validity check, so removed
                    // tickets are updated too.
                    ticket.Vorname = abo.AboKunde.Vorname;
                    ticket.Nachname = abo.AboKunde.Nachname;
                    ticket.GeburtsDatum = abo.AboKunde.GeburtsDatum;
                            
                    if (ticket.BerGueltigkeitsEnde < DateTime.Now)
                    { 
                        // A contract whose tickets have all expired stays in the list with an
                        // empty ticket collection.
                        aboVertrag.Tickets.Remove(ticket);
                    }
                }
            }
        }
        return aboTickets;
    }

    public IList<AboTicket> ConvertTickets(List<TicketResult> tickets)
    {
        IList<AboTicket> aboTickets = new List<AboTicket>();
        foreach (var ticket in tickets)
        {
            // Expired tickets are dropped here and are not counted in amountOnlineTickets.
            if (ticket.BerGueltigkeitsEnde <  DateTime.Now) continue;
            // The barcode bytes are stored as a hex string and the PNG bytes as Base64 text. When
            // PreisStufe is null or empty, the product name stands in for ProduktArtBezeichnung.
            var aboTicket = new AboTicket
            {
                Vorname = ticket.TicketHolder?.Vorname,
                Nachname = ticket.TicketHolder?.Nachname,
                GeburtsDatum = ticket.TicketHolder?.Geburtsdatum,
                BerGueltigkeitsBeginn = ticket.BerGueltigkeitsBeginn ,
                BerGueltigkeitsEnde = ticket.BerGueltigkeitsEnde ,
                BarcodeContentHex = Hex.ByteArrayToString(ticket.StaticTicketData.BarcodeContent),
                BarcodeImagePngBase64 = Convert.ToBase64String(ticket.StaticTicketData.BarcodeImagePngBase64),
                ProduktBezeichnung = ticket.ProduktBezeichnung,
                ProduktGruppeBezeichnung = ticket.ProduktGruppeBezeichnung,
                PreisInEuroCent = ticket.PreisInCent,
                ProduktHinweisText =  ticket.ProduktHinweisText,
                ProduktArtBezeichnung = ticket.PreisStufe.IsNullOrEmpty()
                    ? ticket.ProduktBezeichnung
                    : ticket.ProduktArtBezeichnung,
                Preisstufe = ticket.PreisStufe,
                StartTarifgebiet = ticket.Relation?.StartTarifgebiet,
                ZielTarifgebiet = ticket.Relation?.ZielTarifgebiet,
                StartTarifgebietName = ticket.Relation?.StartTarifgebietName,
                ZielTarifgebietName = ticket.Relation?.ZielTarifgebietName,
                GekauftAm = ticket.Verkaufszeitpunkt,
                Vertragsnummer = ticket.Vertragsnummer,
            };
            aboTickets.Add(aboTicket);
            amountOnlineTickets++;
        }
        return aboTickets;
    }

    public void DeleteAllDataFromDevice()
    {
        try
        {
            ticketRepository.DeleteAllDataFromDevice();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Löschen der Tickets aus der Datenbank", ex);
        }
    }
    
    /// <summary>
    /// Relies on data and aboDaten from an earlier GetBerechtigungenForAccount call; before that
    /// call data is null, the resulting exception is caught and logged, and nothing is stored.
    /// When data is not among aboDaten (the last load found no online ticket and kept the offline
    /// list), it is added to them, so the bought tickets are written with the stored ones.
    /// </summary>
    public void AddTickets(Prinevik.Mobile.Models.Account account, IList<AboTicket> tickets)
    {
        try
        {
            foreach (var aboTicket in tickets)
            {
                if (aboTicket == null) continue;
                // Like the online load, each bought ticket gets its own FlexTicket contract, here
                // without setting HasVertragsDetails.
                var vertragsTickets =new List<AboTicket>();
                
                vertragsTickets.Add(aboTicket);
                data.AboKunde.Vertraege.Add(new AboVertrag
                {
                    AboVertragId = aboTicket.Vertragsnummer.GetValueOrDefault(),
                    VertragsTyp = VertragsTyp.FlexTicket,
                    Tickets = new List<AboTicket>(vertragsTickets)
                });
            }
            if (!aboDaten.Contains(data)) aboDaten.Add(data);
            // Rewrites the whole device store, replacing all stored data with the current
            // aboDaten, which now hold the bought tickets too.
            InsertAboDataInDatabase(aboDaten, account);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Hinzufügen von Tickets", ex);
        }
    }
    
    public async Task<IList<AboDaten>> GetGueltigeVertraegeForAccount(Prinevik.Mobile.Models.Account account)
    {
        try
        {
            var vertragDetailsForCustomer = await vertragGrpcService.GetVertragDetailsForKundeAsync(account);
            // An empty detail list returns a new empty list and leaves aboDaten and its contracts
            // untouched.
            if (vertragDetailsForCustomer.IsNullOrEmpty()) return new List<AboDaten>();
            // Loads the online tickets first when no load has run yet, since the details are
            // matched against those contracts.
            if (aboDaten == null)
            {
                await GetBerechtigungenForAccount(account);
            }
            foreach (var vertragDetails in vertragDetailsForCustomer)
            {
                // Select yields one match sequence per AboDaten and the first FirstOrDefault takes
                // the sequence of the first entry only, so just the first AboDaten is searched,
                // and of it the first contract whose id equals VertragId.
                var aboVertrag = aboDaten?.Select(abo => abo.AboKunde.Vertraege.Where(vertrag => vertrag.AboVertragId == vertragDetails.VertragId))
                    .FirstOrDefault()?.FirstOrDefault();
                if (aboVertrag == null)
                {
                    continue;
                }
                
                aboVertrag.HasVertragsDetails = true;
                aboVertrag.RestpreisInCent = vertragDetails.RestPreisInCent;
                // The protobuf timestamps are converted to DateTime and then to local time.
                // KuendigungsDatum becomes null when no cancellation info exists.
                aboVertrag.GueltigAb = vertragDetails.Beginn.ToDateTime().ToLocalTime();
                aboVertrag.KuendigungsDatum = vertragDetails.KuendigungsInfo?.KuendigungsDatum.ToDateTime().ToLocalTime();
                // The stored text is the string form of the cancellation reason code, or empty
                // when no cancellation info exists.
                aboVertrag.KuendigungsGrundLangText = vertragDetails.KuendigungsInfo?.KuendigungsGrundCode.ToString() ?? string.Empty;
                aboVertrag.ZahlungsmittelGruppe = vertragDetails.ZahlungsmittelGruppe;
                // A PSP payment method takes precedence over SEPA; with neither, Payment keeps its
                // previous value. The PSP type is cast by numeric value to the local
                // PaymentMethodType.
                if (vertragDetails.AktuellesZahlungsmittel?.Psp != null)
                {
                    aboVertrag.Payment = new Payment
                    {
                        Id = vertragDetails.AktuellesZahlungsmittel.Psp.PaymentMethod.Id,
                        PaymentMethodTyp = (PaymentMethodType)vertragDetails.AktuellesZahlungsmittel.Psp.PaymentMethod.Type,
                        Identification = vertragDetails.AktuellesZahlungsmittel.Psp.PaymentMethod.Identification,
                        IsIdentificationSet = !vertragDetails.AktuellesZahlungsmittel.Psp.PaymentMethod.Identification.IsNullOrEmpty()
                    };
                }
                else if (vertragDetails.AktuellesZahlungsmittel?.Sepa != null)
                {
                    // SEPA gets the fixed id "SEPA", and its IBAN serves as the identification.
                    aboVertrag.Payment = new Payment
                    {
                        Id = "SEPA",
                        PaymentMethodTyp = PaymentMethodType.SEPA,
                        Identification = vertragDetails.AktuellesZahlungsmittel.Sepa.Iban,
                        IsIdentificationSet = !vertragDetails.AktuellesZahlungsmittel.Sepa.Iban.IsNullOrEmpty()
                    };
                }
                // Uses the first ticket's product name, or an empty string when the contract has
                // no tickets.
                aboVertrag.ProduktBezeichnung = aboVertrag.Tickets.FirstOrDefault()?.ProduktBezeichnung ?? string.Empty;
                aboVertrag.ProduktId = vertragDetails.ProduktId;
            }
        }
        catch (Exception ex)
        {
            // Details already written before the failure remain on the contracts, and the current
            // aboDaten is still returned.
            Log.Error("Fehler beim Laden der gültigen Verträge", ex);
        }
        return aboDaten;
    }
    
    private async Task CheckIfOfflineTicketNeedUpdate(Prinevik.Mobile.Models.Account account)
    {
        // A missing or non-positive setting leaves lastValid null, which turns the check off; the
        // lifted comparison with null yields false.
        var daysAfterReloginRequired = config.GetInt("ValidDaysOfflineTickets");
        DateTime? lastValid = daysAfterReloginRequired > 0
            ? DateTime.Now.AddDays(-daysAfterReloginRequired!.Value)
            : null;
        
        // Example: a setting of 7 days and a last online time 10 days ago with no internet access
        // wipes the store. Any network state other than Internet counts as offline.
        if (lastValid is not null && account.LastOnline < lastValid && Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
        {
            ticketRepository.DeleteAllDataFromDevice();
            var popup = new PopupView(new PopupViewModel { PopupTitel = "Internetverbindung notwendig", Message = "Ihre Tickets müssen mit einer aktiven Internetverbindung aktualisiert werden." });
            // Awaiting the popup holds GetAboDaten until it closes; after that it reads the now
            // emptied store.
            await Shell.Current.ShowPopupAsync(popup);
        }
    }
}
