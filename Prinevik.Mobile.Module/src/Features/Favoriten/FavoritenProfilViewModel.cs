/*
 * Keeps the data provider and payment handler it is given and, each time the view appears, loads
 * the stored Account while the view model is marked busy. A failed load is logged instead of
 * thrown, so appearing never fails because of it.
 */
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Features.Favoriten;

public class FavoritenProfilViewModel : ViewModelBase
{
    private static readonly ILog Log = LogManager.GetLog(typeof(FavoritenProfilViewModel));
    private readonly IDataProvider dataProvider;
    private readonly PaymentHandler paymentHandler;

    private Account account;

    public FavoritenProfilViewModel(IDataProvider dataProvider, PaymentHandler paymentHandler)
    {
        Assert.NotNull(dataProvider, nameof(dataProvider));
        Assert.NotNull(paymentHandler, nameof(paymentHandler));
        this.dataProvider = dataProvider;
        this.paymentHandler = paymentHandler;
    }

    public override async Task LoadOnAppearing()
    {
        try
        {
            IsBusy = true;

            // If this call throws, the field keeps whatever value it held before.
            account = await dataProvider.GetStoredData<Account>();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Favpriten", ex);
        }
        finally
        {
            // Cleared in finally so the busy flag resets whether the load succeeded or threw.
            IsBusy = false;
        }
    }
}
