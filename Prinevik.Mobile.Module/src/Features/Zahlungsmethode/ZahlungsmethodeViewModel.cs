/*
 * Shows the stored account's payment methods with the favourite first. LoadOnAppearing reads the
 * Account from storage. Each reload, select, delete or add goes through PaymentHandler and then
 * SetPayments. SetPayments decides whether a favourite star can be chosen, keeps the stored
 * ZahlungsmethodeFavorit in step and orders the list. Without a stored account, loading, deleting
 * and adding do nothing. A null list from the handler sends the user back one page.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Features.Zahlungsmethode;

public partial class ZahlungsmethodeViewModel : ValidatorViewModelBase
{
    private readonly IDataProvider dataProvider;
    private readonly PaymentHandler paymentHandler;
    private CustomerData? customerData;

    [ObservableProperty]
    public ObservableCollection<Payment> payments = [];

    [ObservableProperty]
    public bool isFavoritSelectable;

    /// <summary>
    /// This field is set only in LoadOnAppearing, from storage, and may be null. LoadPayments,
    /// DeletePayment and AddPayment all check it before calling the handler.
    /// </summary>
    private Prinevik.Mobile.Models.Account account;

    private static readonly ILog Log = LogManager.GetLog(typeof(ZahlungsmethodeViewModel));

    public ZahlungsmethodeViewModel(IDataProvider dataProvider, PaymentHandler paymentHandler)
    {
        this.dataProvider = dataProvider;
        this.paymentHandler = paymentHandler;
    }

    public override async Task LoadOnAppearing()
    {
        try
        {
            IsBusy = true;

            this.account = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();

            await LoadPayments();

            IsBusy = false;
        }
        catch (Exception ex)
        {
            // This path resets IsBusy after an error; on success it is cleared after LoadPayments,
            // also when no account is stored.
            Log.Error("Fehler beim Laden der Zahlungsmethoden", ex);
            IsBusy = false;
        }
    }

    /// <summary>
    /// Fetches the list for the cached account and hands it to SetPayments. IsBusy is set here as
    /// well because commands call this method directly, not only LoadOnAppearing.
    /// </summary>
    private async Task LoadPayments()
    {
        if (this.account is not null)
        {
            this.IsBusy = true;

            List<Payment>? result = await this.paymentHandler.LoadPayments(this.account);

            await SetPayments(result);

            this.IsBusy = false;
        }
    }

    private async Task SetPayments(List<Payment>? result)
    {
        // Wenn nur eine Zahlungsmethode vorhanden ist, dann wird diese als Favorit inkl. Stern gesetzt.
        if (result?.Count == 1)
        {
            // A single method needs no star choice and is stored as the favourite. This write
            // comes before the favourite is read below.
            IsFavoritSelectable = false;
            ZahlungsmethodeFavorit newFavorit = new(result[0].Id);
            await dataProvider.SetStoredData(newFavorit);
        }

        // Wenn mehrere Zahlungsmethoden vorhanden sind dann muss das Favoritesymbol angezeigt werden.
        if (result?.Count > 1)
        {
            // An empty list matches neither branch, so IsFavoritSelectable keeps its previous
            // value.
            IsFavoritSelectable = true;
        }

        // Setze den ersten Eintrag in der Liste auf Favorit, falls keiner gesetzt ist.
        var favorit = await dataProvider.GetStoredData<ZahlungsmethodeFavorit>();

        if (result is null)
        {
            Payments = new ObservableCollection<Payment>();
            // A null list empties the view and navigates back instead of showing the page.
            await Shell.Current.GoToAsync("..");
            return;
        }

        // Wenn Daten aus Storage vorhanden sind, dann ganz vorne anzeigen
        if (favorit is not null)
        {
            // Example: result [A, B, C] with stored favourite B becomes [B, A, C], with B marked
            // IsFirstItem. Remove changes the list the caller passed in.
            var favoritePayment = result.FirstOrDefault(p => p.Id == favorit.Id);

            if (favoritePayment is not null)
            {
                result.Remove(favoritePayment);

                var paymentList = new List<Payment>
                {
                    favoritePayment
                };
                paymentList.AddRange(result);

                if (paymentList.Count > 0)
                {
                    paymentList[0].IsFirstItem = true;
                }

                Payments = new ObservableCollection<Payment>(paymentList);
            }
            else
            {
                // A stored favourite that matches no entry stays in storage unchanged. The first
                // entry is only marked here, not saved.
                if (result.Count > 0)
                {
                    result[0].IsFirstItem = true;
                }

                Payments = new ObservableCollection<Payment>(result);
            }
        }
        else
        {
            if (result.Count > 0)
            {
                result[0].IsFirstItem = true; // Markiere das erste Element als Favorit im model
            }

            Payments = new ObservableCollection<Payment>(result);

            // Speichere den ersten Eintrag im Storage
            if (Payments.Count > 0)
            {
                // With no stored favourite, the first entry becomes the stored favourite, so the
                // next load takes the branch above.
                await dataProvider.SetStoredData(new ZahlungsmethodeFavorit(Payments[0].Id));
            }
        }
    }

    [RelayCommand]
    private async Task SelectFavouritePayment(string paymentId)
    {
        try
        {
            this.IsBusy = true;

            ZahlungsmethodeFavorit newFavorit = new(paymentId);
            await dataProvider.SetStoredData(newFavorit);

            // Reloading fetches the list again and orders it around the new favourite. Without an
            // account, only the storage write happens.
            await LoadPayments();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Setzen der bevorzugten Zahlungsmethode", ex);
        }
        finally
        {
            // The finally block clears IsBusy even when LoadPayments throws before clearing it
            // itself.
            this.IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task DeletePayment(string paymentId)
    {
        if (this.account is not null)
        {
            var popup = new YesNoPopupView(new YesNoPopupViewModel()
            {
                PopupTitel = "Zahlungsmethode löschen",
                Message = "Möchten Sie die Zahlungsmethode wirklich löschen?"
            });

            var popupAnswer = await Shell.Current.CurrentPage.ShowPopupAsync(popup);
            // Only an explicit true deletes. When the delete reports failure the list is left as
            // it was, and an exception is logged.
            if (popupAnswer is bool result && result)
            {
                try
                {
                    this.IsBusy = true;

                    var success = await this.paymentHandler.DeletePaymentAsync(this.account, paymentId);

                    if (success)
                    {
                        await LoadPayments();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Fehler beim Löschen der Zahlungsmethode", ex);
                }
                finally
                {
                    this.IsBusy = false;
                }
            }
        }
    }

    [RelayCommand]
    private async Task AddPayment()
    {
        if (this.account is not null)
        {
            this.IsBusy = true;

            // The handler returns the updated list, which goes through SetPayments like a reload.
            // A null list navigates back instead.
            List<Payment>? result = await this.paymentHandler.AddPayment(this.account);

            IsBusy = false;

            if (result is null)
            {
                await Shell.Current.GoToAsync("..");
            }
            else
            {
                await SetPayments(result);
            }
        }
    }
}
