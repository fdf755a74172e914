/*
 * Shows the subscription tickets of the stored account. Init sets the login flag from the stored
 * account, reads feature flags from config and subscribes to messages. It also sizes the ticket
 * list and, when logged in, loads the tickets. The account-changed and refresh messages only set
 * DataToRefresh, and LoadOnAppearing reloads when that flag is set. A purchase message merges the
 * converted tickets into the list. LoadTicketsAsync stores the server result in aboData, which
 * HasNoPaymentInContract reads. It then replaces Tickets with a new collection and recomputes
 * HasNoTickets in its finally block.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Collections;
using Briraria.Diagnostics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Ticket;
using Prinevik.Services.Background;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicket;

using AboTicket = Prinevik.Mobile.Module.Abo.Models.AboTicket;

public partial class AboTicketUebersichtViewModel : ValidatorViewModelBase, IRecipient<CurrentAccountChangedMessage>,
    IRecipient<TicketsToRefreshMessage>, IRecipient<TicketRefreshIfNeededMessage>, IRecipient<TicketPurchasedMessage>,
    IBackgroundInitializable
{
    private static readonly ILog Log = LogManager.GetLog(typeof(AboTicketUebersichtViewModel));

    /// <summary>
    /// Changing the login state also raises a change for IsLoggedInAndHasNotTickets, so the
    /// empty-state binding updates.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsLoggedInAndHasNotTickets))]
    public bool isLoggedIn;
    
    [ObservableProperty]
    public bool hasTicketverkauf;
    
    [ObservableProperty]
    public bool isPreisVisible;
    
    /// <summary>
    /// Set by the CurrentAccountChanged and TicketsToRefresh messages. LoadTicketsAsync clears it
    /// only after a completed server load. LoadOnAppearing reloads only while it is true.
    /// </summary>
    [ObservableProperty]
    private bool dataToRefresh;
    
    private int aktuelleTicketsHeight;
    
    /// <summary>
    /// Holds the last result of GetAboDaten and stays null until the first server load.
    /// HasNoPaymentInContract reads it, so its value follows the latest load.
    /// </summary>
    private IList<AboDaten> aboData;
    private readonly ITicketHandler aboService;
    private readonly IDataProvider dataProvider;
    private readonly IAppConfig config;
    private readonly ICustomerService customerService;

    public bool IsLoggedInAndHasNotTickets => IsLoggedIn && HasNoTickets;

    /// <summary>
    /// True only when the Vertragsuebernahme feature is on and some contract has details, a
    /// remaining price other than 0 and no Payment. Null entries, null customers and empty contract
    /// lists are skipped. For example, a contract with details, RestpreisInCent 1500 and Payment
    /// null makes this true.
    /// </summary>
    public bool HasNoPaymentInContract
    {
        get
        {
            if (aboData.IsNullOrEmpty() || !HasVertragUebernahme)
            {
                return false;
            }
            else 
            {
                foreach (var abo in aboData)
                {
                    if (abo?.AboKunde?.Vertraege is null || abo.AboKunde.Vertraege.IsNullOrEmpty())
                        continue;

                    foreach (var vertrag in abo.AboKunde.Vertraege)
                    {
                        if (!vertrag.HasVertragsDetails || vertrag.RestpreisInCent is 0) continue;

                        if (vertrag?.Payment is null)
                        {
                            return true;
                        }       
                    }
                }
            }
            return false;
        } 
    }

    public int AktuelleTicketsHeight
    {
        get => aktuelleTicketsHeight;
        set => SetProperty(ref aktuelleTicketsHeight, value);
    }

    public bool HasVertragUebernahme { get; set; }

    /// <summary>
    /// Loads always assign a new collection rather than editing this one. Each assignment therefore
    /// raises changes for HasNoTickets and HasNoPaymentInContract.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(HasNoTickets)),
     NotifyPropertyChangedFor(nameof(HasNoPaymentInContract))]
    public ObservableCollection<AboTicket> tickets = new ();

    /// <summary>
    /// Starts true so the empty state shows before the first load. It is not derived from Tickets;
    /// every load and purchase sets it explicitly.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsLoggedInAndHasNotTickets))]
    private bool hasNoTickets = true;

    public AboTicketUebersichtViewModel(
        ITicketHandler aboService, 
        IDataProvider dataProvider, 
        IAppConfig config, 
        ICustomerService customerService)
    {
        Assert.NotNull(aboService, nameof(aboService));
        Assert.NotNull(dataProvider, nameof(dataProvider));
        Assert.NotNull(config, nameof(config));
        Assert.NotNull(customerService, nameof(customerService));

        this.aboService = aboService;
        this.dataProvider = dataProvider;
        this.config = config;
        this.customerService = customerService;
        
        // Read once at construction with a default of false. HasNoPaymentInContract returns false
        // while it is off.
        this.HasVertragUebernahme = config.GetBool("HasVertragUebernahme", false);

    }

    #region Logik

    public override async Task Init()
    {
        // Must run before the IsLoggedIn check below, because that flag is only set from the
        // stored account here.
        await SetLoggedInFlag();

        HasTicketverkauf = config.GetBool("HasTicketverkauf", true);
        IsPreisVisible = config.GetBool("IsPreisVisible", true);

        // Subscribes this instance to each message type whose IRecipient interface it implements.
        // The messenger holds it weakly.
        WeakReferenceMessenger.Default.RegisterAll(this);

        SetUiAttributes();
        
        if (IsLoggedIn)
        {
            // Tickets prinevik werden direkt nach der Auswahl des Tickets angezeigt
            await LoadTicketsAsync(useBusyIndicator: true);
        }
    }

    /// <summary>
    /// Aktuell Vorhandene Tickets des Accounts laden
    /// </summary>
    public override async Task LoadOnAppearing()
    {
        // Refreshes the login state on each appearance so a logout or account change made
        // elsewhere is picked up.
        await SetLoggedInFlag();

        if (DataToRefresh && IsLoggedIn)
        {
            await LoadTicketsAsync(useBusyIndicator: true);
        }

        // Falls der Benutzer nicht angemeldet ist, löschen wir die Tickets aus der Ansicht (z. B. nach Logout oder Accountwechsel).
        if (IsLoggedIn == false)
        {
            // Replaced rather than cleared, so the Tickets change notifications fire.
            Tickets = new ObservableCollection<AboTicket>();
            HasNoTickets = true;
        }
    }

    public void Receive(CurrentAccountChangedMessage message)
    {
        if (message?.Value != null)
        {
            DataToRefresh = true;
        }
    }

    public void Receive(TicketsToRefreshMessage message)
    {
        if (message.Value)
        {
            DataToRefresh = true;
        }
    }

    /// <summary>
    /// Runs the same logic as appearing, so it reloads only when DataToRefresh is set and the user
    /// is logged in.
    /// </summary>
    public async void Receive(TicketRefreshIfNeededMessage message)
    {
        if (message.Value)
        {
            await LoadOnAppearing();
        }
    }

    /// <summary>
    /// Aktuell Vorhandene Tickets des Accounts laden
    /// </summary>
    public async Task LoadTicketsAsync(bool useBusyIndicator = true)
    {
        try
        {
            // Purchase handling and refresh paths decide whether the busy indicator is shown. The
            // finally block resets it under the same condition.
            if (useBusyIndicator)
            {
                IsBusy = true;
            }

            var account = await dataProvider.GetStoredData<Account>();
            Assert.NotNull(account, nameof(account));
            
            // falls der Kunde keine Kundennummer im Account gespeichert hat, rufen wir diese vom Kundenservice ab
            if (account.Kundennummer.IsNullOrEmpty())
            {
                CustomerData customerData = await customerService.GetCustomerData(account);
                if (customerData != null)
                {
                    account.Kundennummer = customerData.Kundennummer.ToString();
                    account.Geburtsdatum = customerData.BirthDate;
                }
            }

            // LastOnline advances only when there is internet access and both login name and clear
            // password are stored.
            if (Connectivity.Current.NetworkAccess == NetworkAccess.Internet 
                && account.LoginName != null && account.ClearPassword != null)
            {
                // Internet verfügbar -> den Zeitpunkt der letzten Verbindung im Account aktualisieren
                account.LastOnline = DateTime.Now;
                await dataProvider.SetStoredData(account);
            }
            
            int? daysAfterReloginRequired = config.GetInt("DaysAfterReloginRequired");
            // With DaysAfterReloginRequired = 30, lastValid is now minus 30 days. A LastOnline 31
            // days ago then wipes the device data and shows the popup. When the setting is
            // missing, 0 or negative, lastValid is null and the check is skipped.
            var lastValid = daysAfterReloginRequired > 0 ? DateTime.Now.AddDays(-daysAfterReloginRequired.Value) : (DateTime?)null;

            List<AboTicket> aboTickets = new List<AboTicket>();
            // On this path DataToRefresh stays set and HasActiveTickets is not written. The next
            // appearance therefore tries the load again.
            if (lastValid.HasValue && account.LastOnline < lastValid)
            {
                // Tickets auf dem Gerät löschen
                aboService.DeleteAllDataFromDevice();
                Tickets = new ObservableCollection<AboTicket>();

                var popup = new PopupView(new PopupViewModel
                {
                    PopupTitel = "Internetverbindung notwendig",
                    Message = "Ihre Tickets müssen mit einer aktiven Internetverbindung aktualisiert werden.",
                });
                await Shell.Current.ShowPopupAsync(popup);
            }
            else
            {
                aboData = await aboService.GetAboDaten(account);
                if (!aboData.IsNullOrEmpty())
                {
                    IList<AboTicket> tickets = new List<AboTicket>();
                    foreach (var abo in aboData)
                    {
                        tickets.AddRange(GetTickets(abo));
                    }

                    if (tickets.Count > 0)
                    {
                        // GetTickets already orders each contract's tickets. This global sort by
                        // validity start interleaves the tickets of all contracts and
                        // subscriptions.
                        tickets = tickets.OrderBy(x => x.BerGueltigkeitsBeginn).ToList();
                        Tickets = new ObservableCollection<AboTicket>(tickets);
                    }
                    else
                    {
                        Tickets = new ObservableCollection<AboTicket>();
                    }
                }
                else
                {
                    Tickets = new ObservableCollection<AboTicket>();
                }

                // Persists whether any ticket was loaded, before the refresh flag is cleared.
                account.HasActiveTickets = !Tickets.IsNullOrEmpty();
                await dataProvider.SetStoredData(account);
                DataToRefresh = false;
            }
        }
        catch (Exception ex)
        {
            // On failure the list is emptied but DataToRefresh keeps its value, so a pending
            // refresh is retried on the next appearance.
            Log.Error("Fehler beim Laden der Tickets" ,ex);
            Tickets = new ObservableCollection<AboTicket>();
        }
        finally
        {
            if (useBusyIndicator)
            {
                IsBusy = false;
            }
            // Runs on every path, including the expiry and failure paths, so the empty state
            // always matches the final Tickets.
            HasNoTickets = Tickets.IsNullOrEmpty();
        }
    }
    
    /// <summary>
    /// Flattens all contracts of one subscription into a list, each contract ordered by validity
    /// start. Name and birth date are copied from the customer into a ticket only when its full
    /// name is empty. The ticket objects are changed in place, so the copies also remain in
    /// aboData.
    /// </summary>
    private IList<AboTicket> GetTickets(AboDaten aboData)
    {
        // Tickets aus den AboDaten holen und die Namensdaten im Ticket setzen
        IList<AboTicket> result = new List<AboTicket>();
        foreach (var contract in aboData.AboKunde.Vertraege)
        {
            foreach (var ticket in contract.Tickets.OrderBy(t => t.BerGueltigkeitsBeginn))
            {
                // Namensdaten im Ticket setzen
                if (ticket.VollerName.IsNullOrEmpty())
                {
                    ticket.Vorname = aboData.AboKunde.Vorname;
                    ticket.Nachname = aboData.AboKunde.Nachname;
                    ticket.GeburtsDatum = aboData.AboKunde.GeburtsDatum;
                }
                result.Add(ticket);
            }
        }

        return result;
    }

    /// <summary>
    /// Setzt, ob der Kunde angemeldet ist
    /// </summary>
    private async Task SetLoggedInFlag()
    {
        var account = await dataProvider.GetStoredData<Account>();
        IsLoggedIn = account != null;
    }

    private void SetUiAttributes()
    {
        // Uses 40 percent of the display height in device-independent units. For example, 2400
        // pixels at density 3 gives 800, and 800 × 0.4 = 320.
        AktuelleTicketsHeight = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density) * 0.4));
    }

    [RelayCommand]
    private async Task ItemSelected(AboTicket ticket)
    {
        try
        {
            // Expired tickets get the invalid-ticket title. The price flag is passed on so the
            // detail view can hide prices too.
            var navigationParameter = new Dictionary<string, object>
            {
                { "Ticket", ticket },
                { "Titel", ticket.IstAbglaufen ? "Fahrschein ungültig" : "Fahrschein" },
                { "IsPreisVisible", IsPreisVisible },
            };

            await Task.Delay(100);
            await Shell.Current.GoToAsync("AboTicketView", navigationParameter);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Anzeigen des Tickets" ,ex);
        }
    }

    [RelayCommand]
    public async Task RefreshTickets()
    {
        // Hides the empty state while reloading. LoadTicketsAsync sets the real value in its
        // finally block.
        HasNoTickets = false;
       await LoadTicketsAsync();
    }
    
    [RelayCommand]
    private async Task AnmeldenTapped()
    {
        await Shell.Current.GoToAsync("login");
    }
   
    /// <summary>
    /// Converts the purchased tickets and stores them under the account if one exists. It then
    /// merges them with the shown tickets and re-sorts. When conversion yields nothing, the list is
    /// left untouched.
    /// </summary>
    public async void Receive(TicketPurchasedMessage message)
    {
        try
        {
            var aboTickets = aboService.ConvertTickets(message.Value);

            if (aboTickets.IsNullOrEmpty())
                return;

            var account = await dataProvider.GetStoredData<Account>();
            if (account != null)
            {
                aboService.AddTickets(account, aboTickets);
            }

            // The current tickets are appended after the new ones. The following sort by validity
            // start orders the combined list.
            aboTickets.AddRange(Tickets);

            aboTickets = aboTickets.OrderBy(x => x.BerGueltigkeitsBeginn).ToList();

            Tickets = new ObservableCollection<AboTicket>(aboTickets);
            this.HasNoTickets = Tickets.IsNullOrEmpty();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Empfangen der TicketPurchasedMessage" ,ex);
        }
    }

    /// <summary>
    /// Part of IBackgroundInitializable and empty here. Loading happens in Init, LoadOnAppearing
    /// and the message handlers.
    /// </summary>
    public async Task InitializeOnAppStartAsync()
    {
    }

    #endregion

}
