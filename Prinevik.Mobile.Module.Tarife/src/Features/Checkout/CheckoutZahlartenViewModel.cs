/*
 * Loads the payment methods for the stored account, lets the user add one, and passes the chosen
 * method back by message before leaving the page. LoadOnAppearing fetches the account first,
 * because loading and adding both need it and skip their work while it is null. Choosing a method
 * sends a PaymentSelectedMessage, clears the selection and navigates back one page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Module.Tarife.Features.Checkout.Messages;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Payment.Domain;
using System.Collections.ObjectModel;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout
{
    public partial class CheckoutZahlartenViewModel : ValidatorViewModelBase
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(CheckoutZahlartenViewModel));

        private readonly IDataProvider dataProvider;
        private readonly PaymentHandler paymentHandler;
        private Prinevik.Mobile.Services.Customer.Domain.CustomerData customerData;
        /// <summary>
        /// Set in LoadOnAppearing; while it is null, LoadPayments and AddPayment do nothing.
        /// </summary>
        private Account account;

        [ObservableProperty]
        public ObservableCollection<Payment> payments = new ObservableCollection<Payment>();
        [ObservableProperty]
        private Payment selectedPayment;

        public CheckoutZahlartenViewModel(IDataProvider dataProvider, PaymentHandler paymentHandler)
        {
            this.dataProvider = dataProvider;
            this.paymentHandler = paymentHandler;
        }

        /// <summary>
        /// Reads the stored account before loading payments, because LoadPayments depends on it.
        /// </summary>
        public override async Task LoadOnAppearing()
        {
            try
            {
                IsBusy = true;

                account = await dataProvider.GetStoredData<Account>();
                await this.LoadPayments();
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Laden der Zahlungsmethoden", ex);

                IsBusy = false;
            }
        }

        private async Task LoadPayments()
        {
            if (account != null)
            {
                IsBusy = true;

                var result = await paymentHandler.LoadPayments(account);
                // A null result empties the list and leaves the page through the relative back
                // route "..".
                if (result == null)
                {
                    this.Payments = new ObservableCollection<Payment>();
                    await Shell.Current.GoToAsync("..");
                }
                else
                {
                    // Assigning a new collection through the generated property raises its change
                    // notification so the view rebinds.
                    this.Payments = new ObservableCollection<Payment>(result);
                }

                IsBusy = false;
            }
        }

        [RelayCommand]
        private async Task AddPayment()
        {
            try
            {
                if (account != null)
                {
                    IsBusy = true;

                    // The handler's result replaces the shown list entirely, and a null result
                    // navigates back instead.
                    var result = await paymentHandler.AddPayment(account);

                    IsBusy = false;

                    if (result == null)
                    {
                        await Shell.Current.GoToAsync("..");
                    }
                    else
                    {
                        this.Payments = new ObservableCollection<Payment>(result);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Hinzufügen einer Zahlungsmethode", ex);
            }
            finally
            {
                // Also resets the busy flag when the handler throws.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Called by the generated setter on every change, including the reset to null below, which
        /// the null check ignores.
        /// </summary>
        partial void OnSelectedPaymentChanged(Payment value)
        {
            if (value != null)
            {
                WeakReferenceMessenger.Default.Send(new PaymentSelectedMessage(value));

                // Clearing the selection lets the same method be picked again later and trigger
                // this handler once more.
                this.SelectedPayment = null;

                // Navigation is posted to the main thread and not awaited, so this handler returns
                // at once.
                MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    await Shell.Current.GoToAsync("..");
                });
            }
        }
    }
}
