/*
 * Backs a checkout popup. On construction it resolves the payment handler, stored-data provider
 * and app config from the current page's service container, sizes the popup from the main display,
 * and starts loading the stored account and its payment methods. Loaded payments fill Payments,
 * and a stored favourite or else the first entry becomes the selection. A change of selection
 * turns IsCheckoutVisible on, and ShowPaymentMethod turns it off. The closing commands record in
 * Action which command ended the popup.
 */
using System.Collections.ObjectModel;

using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Briraria.Collections;
using Briraria.Diagnostics;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutPopupViewModel : ObservableObject
{
    [ObservableProperty]
    private ObservableCollection<Payment> payments;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsSelectedPaymentVisible))]
    private Payment selectedPayment;
    public bool IsSelectedPaymentVisible => this.SelectedPayment is not null;
    [ObservableProperty]
    private int popupWidth;

    [ObservableProperty]
    private int popupHeight;

    [ObservableProperty]
    private bool isPrivacyAccepted;

    [ObservableProperty]
    private bool isBusy;

    [ObservableProperty]
    private bool isCheckoutVisible;

    /// <summary>
    /// Activity that triggered
    /// </summary>
    public CheckoutPopupAction Action { get; set; } = CheckoutPopupAction.None;

    /// <summary>
    /// Must be assigned before ClosePopup or PurchaseTicket runs, since both call CloseAsync on it.
    /// </summary>
    public Popup Popup { get; set; }

    private Account account;
    private readonly PaymentHandler paymentHandler;
    private readonly IDataProvider dataProvider;
    private readonly IAppConfig appConfig;
    private static readonly ILog Log = LogManager.GetLog(typeof(CheckoutPopupViewModel));

    public CheckoutPopupViewModel()
    {
        // The lookups go through the page of Windows[0] and its handler, so a page with an
        // attached handler must exist when this runs. Otherwise a lookup yields null and the
        // asserts below apply.
        PaymentHandler? paymentHandler = Application.Current?.Windows[0]?.Page?.Handler?.MauiContext?.Services.GetService<PaymentHandler>();
        IDataProvider? dataProvider = Application.Current?.Windows[0]?.Page?.Handler?.MauiContext?.Services.GetService<IDataProvider>();
        IAppConfig? appConfig = Application.Current?.Windows[0]?.Page?.Handler?.MauiContext?.Services.GetService<IAppConfig>();

        Assert.NotNull(paymentHandler);
        Assert.NotNull(dataProvider);
        Assert.NotNull(appConfig);

        this.dataProvider = dataProvider;
        this.paymentHandler = paymentHandler;
        this.appConfig = appConfig;
        // Dividing pixels by density gives device-independent units: 1080 px at density 2.75 is
        // 392.7, rounded to 393. The height uses half the screen, so 2400 px at 2.75 gives 436.36,
        // rounded to 436.
        this.PopupWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density));
        this.PopupHeight = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.5));

        // Not awaited, so the constructor returns before account and payments are set. Until the
        // load finishes, AddPayment does nothing.
        this.LoadCustomerData();
    }

    [RelayCommand]
    private async Task ClosePopup()
    {
        this.Action = CheckoutPopupAction.None;
        await this.Popup.CloseAsync();
    }

    [RelayCommand]
    private async Task PurchaseTicket()
    {
        try
        {
            this.IsBusy = true;
            // Only records the action. The finally block resets IsBusy and closes the popup even
            // if something here throws.
            this.Action = CheckoutPopupAction.PurchaseTicket;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Kauf des Tickets", ex);
        }
        finally
        {
            this.IsBusy = false;
            await this.Popup.CloseAsync();
        }
    }

    [RelayCommand]
    private void ShowPaymentMethod()
    {
        this.IsCheckoutVisible = false;
    }

    [RelayCommand]
    private async Task AddPayment()
    {
        try
        {
            if (this.account is not null)
            {
                this.IsBusy = true;
                // A null result leaves Payments and the selection as they were. A list replaces
                // the collection and selects its first item, which also shows the checkout view.
                List<Payment>? result = await this.paymentHandler.AddPayment(this.account);
                if (result is not null)
                {
                    this.Payments = new ObservableCollection<Payment>(result);
                    if (!this.Payments.IsNullOrEmpty())
                        this.SelectedPayment = this.Payments?.FirstOrDefault();
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Hinzufügen einer Zahlungsmethode", ex);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    private async Task LoadPayments()
    {
        if (this.account is not null)
        {
            List<Payment>? result = await this.paymentHandler.LoadPayments(this.account);
            // With a null result the collection becomes empty and SelectedPayment keeps any
            // earlier value.
            if (result is null)
                this.Payments = [];
            else
            {
                this.Payments = new ObservableCollection<Payment>(result);

                //Lade favorisiertes
                ZahlungsmethodeFavorit? favorit = await this.dataProvider.GetStoredData<ZahlungsmethodeFavorit>();
                // The favourite is matched by Id. If no payment carries that Id, FirstOrDefault
                // yields null and the fallback below picks the first entry.
                if (favorit is not null)
                    this.SelectedPayment = this.Payments?.FirstOrDefault(p => p.Id == favorit.Id);

                // Wenn nichts gesetzt wurde einfach das erste auswählen
                if (this.SelectedPayment is null)
                    this.SelectedPayment = this.Payments?.FirstOrDefault();
            }
        }
    }

    [RelayCommand]
    private async Task OpenPrivacyPolicy() =>
        await this.OpenUri("DatenschutzUrl");

    [RelayCommand]
    private async Task OpenTerms() =>
        await this.OpenUri("AgbUrl");

    private async Task OpenUri(string key)
    {
        try
        {
            // A missing key becomes an empty string, which the Uri constructor rejects with
            // UriFormatException. That exception is caught and logged, so no browser opens.
            Uri uri = new(this.appConfig.Get(key) ?? string.Empty);
            await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        }
        catch (Exception ex)
        {
            Log.Error($"Fehler beim Öffnen der URL für den Schlüssel {key}", ex);
        }
    }

    /// <summary>
    /// Public so it can be run again. A failure reading the account or loading payments is logged,
    /// and IsBusy is cleared either way.
    /// </summary>
    public async Task LoadCustomerData()
    {
        try
        {
            this.IsBusy = true;
            this.account = await this.dataProvider.GetStoredData<Account>();
            await this.LoadPayments();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Kundendaten", ex);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    /// <summary>
    /// Runs for every new selection, whether made by the user, by loading or by AddPayment, and
    /// switches back to the checkout view that ShowPaymentMethod hid.
    /// </summary>
    partial void OnSelectedPaymentChanged(Payment value)
    {
        this.IsCheckoutVisible = true;
    }
}
