/*
 * Wraps the subscription ticket overview view model, forwarding its lifecycle calls and adding a
 * displayed price and a purchase command. Buying sends ticket and contract refresh messages, then
 * opens the configured WebUrl in the system browser.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using Briraria.Storage;
using Prinevik;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Module.Abo.Features.AboTicket;


namespace MobileAboGARLEVAN;

public partial class TicketsViewModel : ValidatorViewModelBase
{

    [ObservableProperty]
    public AboTicketUebersichtViewModel aboTicket;

    [ObservableProperty]
    public string aboPreis;

    private static readonly ILog Log = LogManager.GetLog(typeof(TicketsViewModel));
    private readonly IAppConfig appConfig;


    public TicketsViewModel(AboTicketUebersichtViewModel aboTicketUebersichtViewModel, IAppConfig appConfig)
    {
        AboTicket = aboTicketUebersichtViewModel;
        this.appConfig = appConfig;
    }

    public override async Task Init()
    {
        await AboTicket!.Init();
    }

    public override async Task LoadOnAppearing()
    {
        await AboTicket!.LoadOnAppearing();
        var now = DateTime.Now;
        // The price depends only on the device's local clock: before this cutoff the lower price
        // shows, from then on the higher one.
        DateTime currentPrice = new DateTime(2025,01,01);
        if (now < currentPrice)
        {
            AboPreis = "49,00 €";
        }
        else
        {
            AboPreis = "58,00 €";
        }
    }

    [RelayCommand]
    public async Task OnTicketKaufen()
    {
        try
        {
            // The cast requires the injected config to implement IDefaultsAppConfig; otherwise it
            // throws, and the catch below logs the failure.
            var url = ((IDefaultsAppConfig)appConfig).Get("WebUrl", string.Empty);
            url += "?aboonlineapp=true";
            if (!string.IsNullOrEmpty(url))
            {
                // Both refresh messages are sent through the default weak-reference messenger
                // before the browser opens.
                WeakReferenceMessenger.Default.Send<TicketsToRefreshMessage>(new TicketsToRefreshMessage(true));
                WeakReferenceMessenger.Default.Send<VertraegeToRefreshMessage>(new VertraegeToRefreshMessage(true));
                await Microsoft.Maui.ApplicationModel.Browser.Default.OpenAsync(url, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.SystemPreferred);
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged, not rethrown, so the command completes without surfacing
            // them.
            Log.Error("An error occurred while trying to open the URL: " + ex.Message);
        }

    }
}
