/*
 * Holds one purchase shown on the detail page and lets the user request a payment receipt email
 * for it. Navigation query parameters fill in the account and purchase first. The command then
 * passes both to the receipt service and reports success or failure with a toast, logging any
 * exception.
 */
using Briraria.Diagnostics;
using CommunityToolkit.Maui.Alerts;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Receipt;
using Prinevik.Mobile.Services.Receipt.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Purchases;

public partial class PurchasesDetailViewModel : ViewModelBase, IQueryAttributable
{
    private static readonly Briraria.Diagnostics.ILog Log = Briraria.Diagnostics.LogManager.GetLog(typeof(PurchasesDetailViewModel));

    /// <summary>
    /// The generated SelectedPurchase property wraps this field, and the command reads the field
    /// directly for its CartId.
    /// </summary>
    [ObservableProperty] private Purchase selectedPurchase;
    
    private readonly IReceiptService receiptService;

    private Account accountUser;

    public PurchasesDetailViewModel(IReceiptService receiptService)
    {
        Briraria.Diagnostics.Assert.NotNull(receiptService, nameof(receiptService));
        this.receiptService = receiptService;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        IsBusy = true;
        // Keys absent from the query leave the earlier account and purchase unchanged.
        if (query.TryGetValue("Account", out var account))
        {
            accountUser = (Account)account;
        }

        if (query.TryGetValue("Ticket", out var ticket))
        {
            SelectedPurchase = (Purchase)ticket;
        }
    }

    [RelayCommand]
    private async Task ZahlungsbelegAnfordern()
    {
        // An exception from the service call or from the success toast lands in the catch, so the
        // user sees the error toast and the cause is logged.
        try
        {
            await receiptService.RequestReceipt(accountUser, selectedPurchase.CartId);
            await Toast.Make("Die Email wurde erfolgreich versand").Show();
        }
        catch (Exception ex)
        {
            await Toast.Make("Ein Fehler ist aufgetreten beim versenden der Email mit Zahlungsbeleg").Show();
            Log.Error("Fehler beim versenden der Email mit Zahlungsbeleg", ex);
        }
        
    }
}
