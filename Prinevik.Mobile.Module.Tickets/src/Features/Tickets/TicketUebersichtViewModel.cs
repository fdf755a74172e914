/*
 * Backs the ticket overview page. It combines the subscription ticket view model with a ticket
 * selection view model built from the tariff repository. It offers commands to buy a ticket,
 * refresh subscription tickets and jump to the payment contract tab.
 */
namespace Prinevik.Mobile.Module.Tickets.Features.Tickets;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

using Briraria.Diagnostics;

using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.TabBar.Domain;
using Prinevik.Mobile.CustomControls.TabBar.Helpers;
using Prinevik.Mobile.Module.Abo.Features.AboTicket;
using Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;
using Prinevik.Mobile.Module.Tarife.Services;

using Shell = Microsoft.Maui.Controls.Shell;

public partial class TicketUebersichtViewModel : ViewModelBase
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TicketUebersichtViewModel));

    [ObservableProperty] public AboTicketUebersichtViewModel aboTicket;
    [ObservableProperty] private TicketSelectionViewModel ticketSelectionViewModel;
    [ObservableProperty] private bool isRefreshing;

    public TicketUebersichtViewModel(AboTicketUebersichtViewModel aboTicketUebersichtViewModel,
        ITarifdatenRepository tarifdatenRepository)
    {
        AboTicket = aboTicketUebersichtViewModel;
        TicketSelectionViewModel = new TicketSelectionViewModel(tarifdatenRepository);
    }


    /// <summary>
    /// The two loads run one after the other, subscription tickets first. Later appearances reload
    /// only the subscription tickets, so the ticket selection is loaded here alone.
    /// </summary>
    public override async Task Init()
    {
        IsBusy = true;
        await AboTicket.Init();
        await TicketSelectionViewModel.LoadOnAppearing();
        IsBusy = false;
    }

    public override async Task LoadOnAppearing()
    {
        IsBusy = true;
        await AboTicket.LoadOnAppearing();
        IsBusy = false;
    }


    /// <summary>
    /// The toolkit strips the On prefix, so the generated command is TicketKaufenCommand.
    /// </summary>
    [RelayCommand]
    public async Task OnTicketKaufen()
    {
        await Shell.Current.GoToAsync("ManuellerTicketVerkaufView");
    }

    [RelayCommand]
    private async Task RefreshTickets()
    {
        IsRefreshing = true;
        await AboTicket.RefreshTickets();
        IsRefreshing = false;
    }

    [RelayCommand]
    private void ZahlartHinzufuegen()
    {
        try
        {
            IsBusy = true;

            // Switches tabs by broadcasting, through the messenger, the page type found for this
            // route rather than by Shell navigation. The change therefore happens only in whatever
            // recipient handles TabBarNavigationChangedMessage.
            var pageType = PageTypeHelper.GetPageTypeByRoute("vertragverwaltung");
            WeakReferenceMessenger.Default.Send(new TabBarNavigationChangedMessage(pageType));
            IsBusy = false;
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Hinzufügen einer Zahlart", e);
        }
    }
}
