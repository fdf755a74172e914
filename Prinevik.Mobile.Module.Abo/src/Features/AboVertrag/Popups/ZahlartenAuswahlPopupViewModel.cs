/*
 * Backs a popup that lists the stored account's payment methods, lets the user add one, and
 * reports a chosen method. Construction sizes the popup, resolves services from the first window's
 * page, and starts loading without awaiting it. Loading reads the account first, and then the
 * payments for that account. Setting SelectedPayment raises PaymentSelected and closes the popup,
 * so Popup must be assigned before any selection.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag.Popups;

public partial class ZahlartenAuswahlPopupViewModel : ObservableObject
{
    private static readonly ILog Log = LogManager.GetLog(typeof(ZahlartenAuswahlPopupViewModel));

    [ObservableProperty]
    private ObservableCollection<Payment> payments;

    [ObservableProperty]
    private int popupWidth;

    [ObservableProperty]
    private int popupHeight;

    [ObservableProperty]
    private bool isBusy;

    [ObservableProperty]
    private Payment selectedPayment;

    private Account account;
    private PaymentHandler paymentHandler;
    private readonly IDataProvider dataProvider;

    public ZahlartenAuswahlPopupViewModel()
    {
        // Converts pixels to device-independent units; e.g. 1080 px at density 2.75 gives 392.7,
        // rounded to 393. Height uses half the screen.
        PopupWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density));
        PopupHeight = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.5));

        IsBusy = true;

        paymentHandler = Application.Current?.Windows[0].Page?.Handler?.MauiContext?.Services.GetService<PaymentHandler>();
        dataProvider = Application.Current?.Windows[0].Page?.Handler?.MauiContext?.Services.GetService<IDataProvider>();

        // Not awaited; LoadCustomerData catches and logs its own failures.
        _ = LoadCustomerData();
    }

    public Popup Popup { get; set; }

    public event RelaxedEventHandler<Payment> PaymentSelected;

    partial void OnSelectedPaymentChanged(Payment value)
    {
        // A null selection is ignored, so clearing the selection neither raises the event nor
        // closes the popup.
        if (value != null)
        {
            PaymentSelected?.Raise(this, value);
            Popup.Close();
        }
    }

    [RelayCommand]
    private async Task ClosePopup()
    {
        await Popup.CloseAsync();
    }

    [RelayCommand]
    private async Task AddPayment()
    {
        try
        {
            // Without a loaded account nothing is added, and finally still resets IsBusy.
            if (account is not null)
            {
                IsBusy = true;

                var result = await paymentHandler.AddPayment(account);

                if (result != null)
                {
                    // Replaces the whole collection instead of adding to it.
                    Payments = new ObservableCollection<Payment>(result);
                }
            }
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Hinzufügen einer Zahlungsmethode", e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task LoadPayments()
    {
        // Without an account, Payments keeps its previous value; a null result becomes an empty
        // list. Exceptions are not caught here and reach LoadCustomerData's handler.
        if (account is not null)
        {
            var result = await paymentHandler.LoadPayments(account);

            if (result == null)
            {
                Payments = [];
            }
            else
            {
                Payments = new ObservableCollection<Payment>(result);
            }
        }
    }

    public async Task LoadCustomerData()
    {
        try
        {
            IsBusy = true;

            account = await dataProvider.GetStoredData<Account>();

            // Must follow the account read, because LoadPayments skips the load while account is
            // null.
            await LoadPayments();
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Laden der Kundendaten", e);
        }
        finally
        {
            IsBusy = false;
        }
    }
}
