/*
 * Holds the state and commands of a ticket sale page for one product and route. Shell navigation
 * supplies the product, start, destination, validity start and via fare zones, and LoadOnAppearing
 * loads the stored account and customer data. Checkout depends on the cart: when WarenkorbQueue is
 * empty, a payment popup leads to a direct two-step purchase through the cart service, announced
 * by messenger messages. Otherwise the ticket is queued as a cart item and the cart page is
 * opened. The cart badge text follows the static WarenkorbQueue counter through an event
 * subscription that lasts only while the page is shown.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Prinevik.Models;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.TabBar.Domain;
using Prinevik.Mobile.CustomControls.TabBar.Helpers;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Features.Profile;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Mobile.Module.Tarife.Features.Checkout;
using Prinevik.Mobile.Module.Tarife.Features.Warenkorb;
using Prinevik.Mobile.Module.Tarife.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Location.Domain;
using Prinevik.Mobile.Services.Payment.Domain;
using Prinevik.Mobile.Services.Warenkorb;
using Prinevik.Mobile.Services.Warenkorb.Domain;
using Account = Prinevik.Mobile.Models.Account;
using Location = Prinevik.Mobile.Services.Location.Domain.Location;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketVerkauf;

public partial class TicketVerkaufViewModel : ValidatorViewModelBase, IQueryAttributable
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TicketVerkaufViewModel));

    [ObservableProperty]
    private Produkt selectedProduct;

    [ObservableProperty]
    public Location selectedStart;

    [ObservableProperty]
    public Location selectedDestination;

    /// <summary>
    /// Start of ticket validity, written to Gueltigkeitsbeginn on a purchase or Gueltigkeit on a
    /// cart item; ApplyQueryAttributes falls back to DateTime.Now when no DateTime is passed.
    /// </summary>
    [ObservableProperty]
    private DateTime validFrom;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsProductTextVisible))]
    private string productText;
    /// <summary>
    /// Plain property without generated change notification, so ApplyQueryAttributes raises
    /// PropertyChanged for it by hand; it is passed unchanged as ViaTarifgebietNummer into both
    /// purchase and cart items.
    /// </summary>
    public List<uint> ViaTarigebietNummern { get; set; }

    public string TicketStatusText => IsTicketForMe ? "Ticket ist für mich" : "Ticket ist für jemand anderes";

    /// <summary>
    /// Defaults to true, so the customer's own name and birth date are used unless the user
    /// switches to another passenger.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TicketStatusText))]    
    private bool isTicketForMe = true;   

    /// <summary>
    /// Vorname, Nachname and Geburtsdatum are read only when IsTicketForMe is false; with the
    /// default true, the customer's data is used instead.
    /// </summary>
    [ObservableProperty]
    [Required(ErrorMessage = "Vorname ist erforderlich")]
    private string vorname;

    [ObservableProperty]
    [Required(ErrorMessage = "Nachname ist erforderlich")]
    private string nachname;

    [ObservableProperty]
    [Required(ErrorMessage = "Geburtsdatum ist erforderlich")]
    private DateTime? geburtsdatum;

    /// <summary>
    /// Set only in LoadAccountData's finally block, so it is updated even when loading the account
    /// fails.
    /// </summary>
    [ObservableProperty]
    private AccountStatus accountStatus;

    [ObservableProperty]
    private string cartBadgeCount;

    public bool IsProductTextVisible => !string.IsNullOrWhiteSpace(ProductText);

    /// <summary>
    /// Loaded from storage once and then reused; PurchaseTicket and OpenEditProfile both depend on
    /// it being loaded by LoadAccountData.
    /// </summary>
    private Account currentAccount;
    /// <summary>
    /// Customer data fetched at most once per view model, because LoadAccountData only requests it
    /// while it is still null.
    /// </summary>
    private CustomerData customer;

    private readonly PaymentHandler paymentHandler;
    private readonly ITextRepository textRepository;                                                  
    private readonly IDataProvider dataProvider;
    private readonly ICustomerService customerService;
    private readonly IWarenkorbService warenkorbService;
    private readonly IAppConfig appConfig;
    private readonly IAlertService alertService;

    public TicketVerkaufViewModel(PaymentHandler paymentHandler, ITextRepository textRepository, IDataProvider dataProvider, ICustomerService customerService, IWarenkorbService warenkorbService, IAppConfig appConfig, IAlertService alertService)
    {
        // Only the payment handler and text repository are checked here; the other services are
        // stored without a null check.
        Assert.NotNull(paymentHandler, nameof(paymentHandler));
        Assert.NotNull(textRepository, nameof(textRepository));
        this.paymentHandler = paymentHandler;
        this.textRepository = textRepository;
        this.dataProvider = dataProvider;
        this.customerService = customerService;
        this.warenkorbService = warenkorbService;
        this.appConfig = appConfig;
        this.alertService = alertService;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Each indexer lookup throws KeyNotFoundException when its key is missing, so a navigation
        // must pass all five keys; a value of the wrong type becomes null through as.
        SelectedProduct = query["Produkt"] as Produkt;
        SelectedStart = query["SelectedStart"] as Location;
        SelectedDestination = query["SelectedDestination"] as Location;
        ValidFrom = query["ValidFrom"] as DateTime? ?? DateTime.Now;
        ViaTarigebietNummern = query["ViaTarigebietNummern"] as List<uint>;

        // for manually refreshing content of bindable fields ib .xaml file when app is still in background
        OnPropertyChanged(nameof(SelectedProduct));
        // The generated setters notify only when a value changes, so these explicit calls also
        // refresh bindings when the same values are passed again.
        OnPropertyChanged(nameof(SelectedStart));
        OnPropertyChanged(nameof(SelectedDestination));
        OnPropertyChanged(nameof(ValidFrom));
        OnPropertyChanged(nameof(ViaTarigebietNummern));
    }

    public override async Task Init()
    {
        try
        {
            IsBusy = true;

            // The null-conditional yields a null comparison, which is false, when no product is
            // set, so the text lookup is skipped; keys of zero or below are skipped as well.
            if (SelectedProduct?.BezeichnungVertriebKey > 0)
            {
                // The lookup runs on a thread-pool thread, and the result is assigned on the main
                // thread because ProductText is bound and also drives IsProductTextVisible.
                var productText = await Task.Run(() => textRepository.GetTextFromKey(SelectedProduct.BezeichnungVertriebKey));
                await MainThread.InvokeOnMainThreadAsync(() => ProductText = productText);
            }

            // IsBusy is cleared here only on failure; on success it stays true until the finally
            // block of LoadOnAppearing resets it.
            CartBadgeCount = WarenkorbQueue.ItemCount.ToString();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Produktinformationen.", ex);
            IsBusy = false;
        }
    }

    /// <summary>
    /// Handler for the static WarenkorbQueue.ItemCountChanged event; it keeps the badge text in
    /// step with the shared counter.
    /// </summary>
    private void OnWarenkorbItemCountChanged(object sender, EventArgs e)
    {
        CartBadgeCount = WarenkorbQueue.ItemCount.ToString();
    }

    public override async Task LoadOnAppearing()
    {
        try
        {
            // The static event holds the handler only while the page is shown: LoadOnDisappearing
            // removes it, so a closed page's view model is not kept alive. The count is read again
            // because the cart may have changed meanwhile.
            CartBadgeCount = WarenkorbQueue.ItemCount.ToString();
            // Removing before adding keeps a single subscription when the page appears several
            // times without disappearing in between.
            WarenkorbQueue.ItemCountChanged -= OnWarenkorbItemCountChanged;
            WarenkorbQueue.ItemCountChanged += OnWarenkorbItemCountChanged;

            // Failures inside LoadAccountData are logged there, so this catch only sees errors
            // from the badge update or the subscription.
            await LoadAccountData();
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Kundendaten", ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public override Task LoadOnDisappearing()
    {
        // Detaches from the static event, whose handler list would otherwise keep this view model
        // reachable.
        WarenkorbQueue.ItemCountChanged -= OnWarenkorbItemCountChanged;
        return base.LoadOnDisappearing();
    }

    [RelayCommand]
    private async Task OpenShoppingCart()
    {
        try
        {
            await Shell.Current.GoToAsync(nameof(WarenkorbUebersichtView));
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Öffnen des Warenkorbs.", ex);
        }
    }

    [RelayCommand]
    private async Task ShowCheckoutPopup()
    {
        // With an empty cart the ticket is bought directly; with items already queued it joins the
        // cart instead, and the popup is not shown.
        if (WarenkorbQueue.ItemCount == 0)
        {
            var checkoutPopupViewModel = new CheckoutPopupViewModel();
            var checkoutPopup = new CheckoutPopupView(checkoutPopupViewModel);

            _ = await Shell.Current.CurrentPage.ShowPopupAsync(checkoutPopup);

            // The popup's view model records the chosen action and payment, which are read after
            // the popup closes; any other action ends the command without a purchase.
            if (checkoutPopupViewModel.Action == CheckoutPopupAction.PurchaseTicket)
            {
                await PurchaseTicket(checkoutPopupViewModel);
            }
        }
        else
        {
            // AddToWarenkorb logs its own errors and does not rethrow, so the cart page opens even
            // if adding the item failed.
            AddToWarenkorb();
            await OpenShoppingCart();
        }
    }

    private async Task PurchaseTicket(CheckoutPopupViewModel checkoutPopupViewModel)
    {
        try
        {
            IsBusy = true;

            // Assert failures are caught below like any other error, so the user sees the purchase
            // error popup.
            Assert.NotNull(currentAccount, nameof(currentAccount));
            Assert.NotNull(currentAccount.Kundennummer, nameof(currentAccount.Kundennummer));
            Assert.NotNull(checkoutPopupViewModel.SelectedPayment, nameof(checkoutPopupViewModel.SelectedPayment)); 
            Assert.NotNull(SelectedProduct, nameof(SelectedProduct));
            Assert.NotNull(customer, nameof(customer));

            var preisInEuro = (decimal)SelectedProduct.PreisInCent / 100.0m;
            var vatRate = (decimal)SelectedProduct.MwstProzent / 100.0m;
            // VAT is taken out of a gross price and rounded up to the cent; for 300 cents at 7
            // percent: 3.00 / 1.07 * 0.07 * 100 = 19.63, ceiling 20, so 0.20 euro and
            // PreisMwstInCent 20.
            var mwstBetragInEuro = Math.Ceiling(preisInEuro / (1 + vatRate) * vatRate * 100) / 100m;            

            var warenkorbItem = new WarenkorbItem()
            {
                FahrgastGeburtsdatum = IsTicketForMe ? customer.BirthDate : Geburtsdatum.Value,
                FahrgastNachname = IsTicketForMe ? customer.LastName : Nachname,
                FahrgastVorname = IsTicketForMe ? customer.FirstName : Vorname,
                Preisstufe = SelectedProduct.Preisstufe,
                ProduktBeschreibung = SelectedProduct.Bezeichnung,
                Gueltigkeitsbeginn = ValidFrom,
                HauptProdukt = true,
                TarifVersionId = SelectedProduct.VersionId,
                ProduktId = SelectedProduct.Id,
                PreisInCent = SelectedProduct.PreisInCent,
                PreisMwstId = SelectedProduct.MwstId,
                TarifTyp = SelectedProduct.TarifartId,
                PreisMwstInCent = (int)Math.Round(mwstBetragInEuro * 100, 2),
                StartHaltestellenBezeichnung = SelectedStart.Name,
                StartHaltestellenNummer = ConvertToHaltestellenummer(SelectedStart.Id),
                StartTarifgebietNummer = (int)SelectedStart.Tarifgebietnummer,
                ZielTarifgebietNummer = (int)SelectedDestination.Tarifgebietnummer,
                ViaTarifgebietNummer = ViaTarigebietNummern
            };          

            var warenkorb = new Prinevik.Mobile.Services.Warenkorb.Domain.Warenkorb()
            {
                MandantId = int.Parse(appConfig.Get("MandantId", "100")),
                KundenNummer = int.Parse(currentAccount.Kundennummer),
                WarenkorbPayment = new WarenkorbPayment()
                {
                    WarenkorbPaymentPsp = new WarenkorbPaymentPsp()
                    {
                        PaymentMethodId = checkoutPopupViewModel.SelectedPayment.Id,
                        PaymentMethodType = checkoutPopupViewModel.SelectedPayment.PaymentMethodTyp,
                        PaymentProviderType = Prinevik.Mobile.Services.Warenkorb.Domain.PaymentProviderType.LogPay
                    }
                },
                WarenkorbItems = []
            };
            warenkorb.WarenkorbItems.Add(warenkorbItem);


            // First step of the purchase: the service prepares the cart and may return a payment
            // redirect URL that must be validated before the second step.
            var prepareWarenkorbResponse = await warenkorbService.PrepareWarenkorbKauf(warenkorb, currentAccount);

            var isPaymentMethodValidated = false;
            if (!string.IsNullOrEmpty(prepareWarenkorbResponse.PaymentRedirectUrl))
            {
                isPaymentMethodValidated = await paymentHandler.ValidatePaymentMethod(prepareWarenkorbResponse.PaymentRedirectUrl);
            }
            else
            {
                // Without a redirect URL the payment needs no validation step and the purchase
                // goes straight on to completion.
                isPaymentMethodValidated = true;
            }

            // If validation returns false, the method ends without completing the purchase and
            // without a message to the user.
            if (isPaymentMethodValidated)
            {
                var request = new AccomplishWarenkorbKaufRequest
                {
                    Warenkorb = warenkorb,
                    WarenkorbId = prepareWarenkorbResponse.WarenkorbId,
                    PaymentId = prepareWarenkorbResponse.PaymentId
                };

                // Second step, using the cart, cart id and payment id from the prepare response.
                var accomplishWarenkorbKaufReply = await warenkorbService.AccomplishWarenkorbKauf(request, currentAccount);

                // The purchased tickets are broadcast to other listeners, and the following
                // message switches the tab bar to the page registered for the "tickets" route.
                WeakReferenceMessenger.Default.Send(new TicketPurchasedMessage(accomplishWarenkorbKaufReply.Tickets));

                var ticketPageType = PageTypeHelper.GetPageTypeByRoute("tickets");
                WeakReferenceMessenger.Default.Send(new TabBarNavigationChangedMessage(ticketPageType));
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Kauf des Tickets", ex);
            await alertService.DisplayPopup("Fehler beim Kauf des Tickets", "Es ist ein Fehler beim Kauf des Tickets aufgetreten.");
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task LoadAccountData()
    {
        try
        {
            // The stored account is read only while currentAccount is null, so later appearances
            // reuse the loaded instance.
            currentAccount ??= await dataProvider.GetStoredData<Account>();

            if (currentAccount is not null)
            {
                // Customer data is fetched when the account has no customer number yet or no
                // customer was loaded; the number then comes from the customer data.
                if (currentAccount.Kundennummer.IsNullOrEmpty() || customer is null)
                {
                    customer ??= await customerService.GetCustomerData(currentAccount);
                    if (customer is not null && currentAccount.Kundennummer.IsNullOrEmpty())
                    {
                        currentAccount.Kundennummer = customer.Kundennummer.ToString();
                        // The customer number is written back to storage so later loads already
                        // find it on the stored account.
                        await dataProvider.SetStoredData<Account>(currentAccount);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Kundendaten", ex);
        }
        finally
        {
            // Three outcomes: no account gives NotLoggedIn, an account without a customer number
            // gives LoggedInAndNotVerified, any other account gives LoggedInAndVerified.
            AccountStatus = currentAccount == null ? AccountStatus.NotLoggedIn : (currentAccount.Kundennummer.IsNullOrEmpty() ? AccountStatus.LoggedInAndNotVerified : AccountStatus.LoggedInAndVerified);
        }
    }

    /// <summary>
    /// Takes the part after the last colon as the stop number, so "a:b:42" gives 42 and an id
    /// without a colon is parsed whole; a non-numeric last part throws FormatException, and a null
    /// id throws NullReferenceException.
    /// </summary>
    private int? ConvertToHaltestellenummer(string id)
    {
        var idParts = id.Split(':');
        return int.Parse(idParts.Last());
    }

    [RelayCommand]
    private async Task OpenEditProfile()
    {
        try
        {
            IsBusy = true;

            // The profile editor receives the account and customer objects loaded by
            // LoadAccountData, null if loading has not succeeded.
            var navigationParameter = new ShellNavigationQueryParameters
            {
                { "CurrentAccount", currentAccount },
                { "CurrentCustomerData", customer }
            };
            await Shell.Current.GoToAsync(nameof(EditProfileView), navigationParameter);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Navigieren zum Profil bearbeiten.", ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task OpenLogin() 
    { 
        try
        {
            IsBusy = true;

            // Navigates by the route name "login" rather than by a view type name like the other
            // navigation commands.
            await Shell.Current.GoToAsync("login");
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Navigieren zum Login.", ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void AddToWarenkorb()
    {
        try
        {
            // Any failure here, including a missing customer or an empty birth date for another
            // passenger, is logged and the item is not queued.
            Assert.NotNull(customer, nameof(customer));
            Assert.NotNull(SelectedProduct, nameof(SelectedProduct));
            var preisInEuro = (decimal)SelectedProduct.PreisInCent / 100.0m;
            var vatRate = (decimal)SelectedProduct.MwstProzent / 100.0m;
            var mwstBetragInEuro = Math.Ceiling(preisInEuro / (1 + vatRate) * vatRate * 100) / 100m;

            WarenkorbCheckoutItem warenkorbItem = new()
            {
                Produktname = SelectedProduct.ProduktArtBezeichnung,
                PreisInCent = SelectedProduct.PreisInCent,
                Preisstufe = SelectedProduct.Preisstufe,
                Gueltigkeit = ValidFrom,
                TarifVersionId = SelectedProduct.VersionId,
                ProduktId = SelectedProduct.Id,
                ProduktPreisMwstId = SelectedProduct.MwstId,
                TarifTyp = SelectedProduct.TarifartId,
                ProduktPreisMwstInCent = (int)Math.Round(mwstBetragInEuro * 100, 2),
                StartHaltestellenBezeichnung = SelectedStart.Name,
                StartHaltestellenNummer = ConvertToHaltestellenummer(SelectedStart.Id),
                StartTarifgebietNummer = (int)SelectedStart.Tarifgebietnummer,
                ZielTarifgebietNummer = (int)SelectedDestination.Tarifgebietnummer,
                ViaTarifgebietNummer = ViaTarigebietNummern,
                Person = new WarenkorbPerson()
                {
                    Vorname = IsTicketForMe ? customer.FirstName : Vorname,
                    Nachname = IsTicketForMe ? customer.LastName : Nachname,
                    Geburtsdatum = IsTicketForMe ? customer.BirthDate : Geburtsdatum.Value
                }
            };
            // Adding to the shared queue changes its item count, which updates CartBadgeCount
            // through the handler while the page is shown.
            WarenkorbQueue.AddItem(warenkorbItem);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Hinzufügen des Tickets zum Warenkorb", ex);
        }
    }    
}
