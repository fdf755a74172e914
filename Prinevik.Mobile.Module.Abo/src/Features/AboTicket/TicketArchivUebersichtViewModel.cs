/*
 * View model for a list of subscription tickets built from the stored account. Init reads two
 * config flags, subscribes to account-change messages, sizes the list area, and loads tickets if
 * an account is stored. LoadOnAppearing reloads only after Receive has set DataToRefresh.
 * LoadAbgelaufeneTicketsAsync either wipes device data once the relogin window has passed, or
 * flattens every contract's tickets into AbgelaufeneTickets, capped at four unless all are
 * requested. Its finally block always resets the busy state and recomputes
 * HasNoAbgelaufeneTickets, which the commands below rely on.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Briraria.Collections;
using Briraria.Diagnostics;
using Briraria.Storage;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicket;

public partial class TicketArchivUebersichtViewModel : ViewModelBase, IRecipient<CurrentAccountChangedMessage>
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TicketArchivUebersichtViewModel));

    private readonly AboService aboService;
    private readonly TicketRepository repository;
    private readonly IDataProvider dataProvider;
    private readonly IAppConfig config;

    /// <summary>
    /// Each assignment also raises a change notification for HasNoAbgelaufeneTickets, but that
    /// value itself is only recomputed in the finally block of LoadAbgelaufeneTicketsAsync.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasNoAbgelaufeneTickets))]
    public ObservableCollection<Models.AboTicket> abgelaufeneTickets;

    [ObservableProperty]
    public bool isLoggedIn;

    [ObservableProperty]
    public bool hasTicketverkauf;
    [ObservableProperty]
    public bool isPreisVisible;

    [ObservableProperty]
    private bool hasNoAbgelaufeneTickets;

    /// <summary>
    /// True when more than four tickets exist and only the first four are shown.
    /// </summary>
    [ObservableProperty]
    private bool moreTicketsToLoad = false;

    [ObservableProperty]
    private bool dataToRefresh;

    public Account Account { get; set; }

    private int aktuelleTicketsHeight;
    public int AktuelleTicketsHeight
    {
        get => aktuelleTicketsHeight;
        set => SetProperty(ref aktuelleTicketsHeight, value);
    }

    /// <summary>
    /// Every dependency is asserted non-null before it is stored.
    /// </summary>
    public TicketArchivUebersichtViewModel(AboService aboService, TicketRepository repository, IDataProvider dataProvider, IAppConfig config)
    {
        Assert.NotNull(aboService, nameof(aboService));
        Assert.NotNull(repository, nameof(repository));
        Assert.NotNull(dataProvider, nameof(dataProvider));
        Assert.NotNull(config, nameof(config));

        this.aboService = aboService;
        this.repository = repository;
        this.dataProvider = dataProvider;
        this.config = config;
    }

    public override async Task Init()
	{
        // Both flags are read through the IDefaultsAppConfig cast, with true passed as the
        // fallback value.
        HasTicketverkauf = ((IDefaultsAppConfig)config).GetBool("HasTicketverkauf", true);
        IsPreisVisible = ((IDefaultsAppConfig)config).GetBool("IsPreisVisible", true);

        // The weak messenger registration does not keep this view model alive on its own.
        WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);
        SetUiAttributes();
        await SetLoggedInFlag();
        if (IsLoggedIn)
        {
            await LoadAbgelaufeneTicketsAsync();
        }
	}

    public override async Task LoadOnAppearing()
    {
        await SetLoggedInFlag();
        // Once Receive has set DataToRefresh, nothing here clears it, so every later appearance
        // while logged in reloads the list.
        if (DataToRefresh && IsLoggedIn)
        {
            await LoadAbgelaufeneTicketsAsync();
        }
    }

    public async void Receive(CurrentAccountChangedMessage message)
    {
        // A message without an account value does not trigger a reload.
        if (message?.Value is not null)
        {
            DataToRefresh = true;
        }
    }

    public async Task LoadAbgelaufeneTicketsAsync(bool useBusyIndicator = true, bool loadAllTickets = false)
    {
        try
        {
            if (useBusyIndicator)
	        {
	            IsBusy = true;
	        }

	        var account = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();
            Assert.NotNull(account, nameof(account));
	        if (Connectivity.Current.NetworkAccess == NetworkAccess.Internet)
	        {
	            if (account.LoginName != null && account.ClearPassword != null)
	            {
                    // Aktualisiere LastOnline nur, wenn eine Internetverbindung besteht und ein Login vorhanden ist
                    account.LastOnline = DateTime.Now;
	                await dataProvider.SetStoredData(account);
	            }
	        }
            // With a setting of 30, lastValid is now minus 30 days. A null or non-positive setting
            // fails the pattern, leaves lastValid null and skips the check.
            var daysAfterReloginRequired = config.GetInt("DaysAfterReloginRequired");
            DateTime? lastValid = daysAfterReloginRequired is > 0 ? DateTime.Now.AddDays(-daysAfterReloginRequired.Value) : null;
            // For example, a LastOnline 31 days ago is older than lastValid, so all device data is
            // deleted, the list is emptied and the popup is shown instead of loading.
            if (lastValid is not null && account.LastOnline < lastValid)
            {
                // Letzte erfolgreiche Loginpromo älter X Tagen
                aboService.DeleteAllDataFromDevice();
                AbgelaufeneTickets = new ObservableCollection<Models.AboTicket>();
                var popup = new CustomControls.Popups.CustomPopup.PopupView(new CustomControls.Popups.CustomPopup.PopupViewModel()
                {
                    PopupTitel = "Internetverbindung notwendig",
                    Message = "Ihre Tickets müssen mit einer aktiven Internetverbindung aktualisiert werden."
                });
                await Shell.Current.ShowPopupAsync(popup);
            }
            else
            {
                var aboData = await aboService.GetBerechtigungenForAccount(account, true);
                // A null or empty result leaves an empty list.
                if (!aboData.IsNullOrEmpty())
                {
                    IList<Models.AboTicket> tickets = new List<Models.AboTicket>();
                    foreach (var abo in aboData)
                    {
                        tickets.AddRange(GetTickets(abo));
                    }

                    if (tickets.Count > 0)
                    {
                        IList<Models.AboTicket> ticketsLimited = new List<Models.AboTicket>();
                        if (loadAllTickets)
                        {
                            ticketsLimited.AddRange(tickets);
                            MoreTicketsToLoad = false;
                        }
                        else
                        {
                            // With 6 tickets, the first 4 are shown and MoreTicketsToLoad is true.
                            // With 3 tickets, all 3 are shown and it is false.
                            var maxTickets = tickets.Count < 4 ? tickets.Count : 4;
                            for (var i = 0; i < maxTickets; i++)
                            {
                                ticketsLimited.Add(tickets[i]);
                            }

                            MoreTicketsToLoad = tickets.Count > 4;
                        }

                        // A new collection is assigned instead of changing the old one, so the
                        // property setter raises its notifications.
                        AbgelaufeneTickets = new ObservableCollection<Models.AboTicket>(ticketsLimited);
                    }
                    else
                    {
                        AbgelaufeneTickets = new ObservableCollection<Models.AboTicket>();
                    }
                }
                else
                {
                    AbgelaufeneTickets = new ObservableCollection<Models.AboTicket>();
                }
            }
        }
		catch (Exception ex)
		{
			// Any failure in loading, saving or the popup ends with an empty list rather than a
			// partial one.
			Log.Error("Fehler beim Laden der Tickets", ex);
			AbgelaufeneTickets = new ObservableCollection<Models.AboTicket>();
		}
		finally
        {
	        if (useBusyIndicator)
	        {
	            IsBusy = false;
	        }
            // Runs after success and failure alike, so the empty-state flag always matches the
            // final collection.
            HasNoAbgelaufeneTickets = AbgelaufeneTickets.IsNullOrEmpty();
        }
        
    }

    /// <summary>
    /// Any stored account counts as logged in. Credentials are not checked here.
    /// </summary>
    private async Task SetLoggedInFlag()
	{
        var account = await dataProvider.GetStoredData<Account>();
        IsLoggedIn = account != null;
	}

    [RelayCommand]
    private async Task LoadAllTickets()
    {
        // The inner load catches its own exceptions, so the flag below is cleared even when
        // loading failed.
        await LoadAbgelaufeneTicketsAsync(loadAllTickets: true);
        MoreTicketsToLoad = false;
    }

    /// <summary>
    /// Includes every ticket of every contract without filtering. Contracts keep their stored
    /// order, and tickets are sorted by BerGueltigkeitsBeginn within each contract only. Each
    /// ticket object is changed in place to carry the customer's name and birth date.
    /// </summary>
    private IList<Models.AboTicket> GetTickets(AboDaten aboData)
    {
        IList<Models.AboTicket> gueltigeTickets = new List<Models.AboTicket>();
        foreach (var vertrag in aboData.AboKunde.Vertraege)
        {
            foreach (var ticket in vertrag.Tickets.OrderBy(t => t.BerGueltigkeitsBeginn))
            {
                ticket.Vorname = aboData.AboKunde.Vorname;
                ticket.Nachname = aboData.AboKunde.Nachname;
                ticket.GeburtsDatum = aboData.AboKunde.GeburtsDatum;
                gueltigeTickets.Add(ticket);
            }
        }

        return gueltigeTickets;
    }

	// ReSharper disable once InconsistentNaming
	private void SetUiAttributes()
	{
        // Uses 40 % of the display height in device-independent units. For example, 2400 px /
        // density 3.0 = 800, times 0.4 = 320. Math.Round uses banker's rounding at exact
        // midpoints.
        AktuelleTicketsHeight = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.4));
	}

    [RelayCommand]
    private async Task ItemSelected(Models.AboTicket ticket)
    {
        try
        {
	        Dictionary<string, object> navigationParameter = new()
	        {
	            { "Ticket", ticket },
	            { "Titel", ticket.IstAbglaufen ? "Fahrschein ungültig" : "Fahrschein" },
                { "IsPreisVisible", IsPreisVisible }
	        };
	        await Task.Delay(100);
	        await Shell.Current.GoToAsync("AboTicketView", navigationParameter);
        }
        catch (Exception ex)
        {
	        // Navigation errors are logged and swallowed, so the command never faults.
	        Log.Error("Fehler beim Anzeigen des Tickets", ex);
        }
    }

    [RelayCommand]
    private async Task RefreshTickets()
    {
        // Hides the empty state while the reload runs. The load's finally block sets it again.
        HasNoAbgelaufeneTickets = false;
        await LoadAbgelaufeneTicketsAsync();
    }

    [RelayCommand]
    private async Task AnmeldenTapped()
    {
        // Tells the login route which page started the login.
        Dictionary<string, object> navigationParameter = new()
        {
            { "PreviousPage", nameof(TicketArchivUebersichtViewModel) }
        };
        await Shell.Current.GoToAsync("login", navigationParameter);
    }
}
