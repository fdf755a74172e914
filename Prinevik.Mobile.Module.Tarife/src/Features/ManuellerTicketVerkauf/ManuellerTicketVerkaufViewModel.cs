/*
 * Drives the page for selling a single fare ticket manually. Navigation passes a default product
 * type and product; Init then loads the tariff groups, areas and matching products and preselects
 * those defaults. Each time the page appears it loads the stored account and customer data, and
 * that data decides AccountStatus, which gates checkout. Checkout either buys the ticket at once
 * through a payment popup when the cart is empty, or adds it to the cart and opens the cart. The
 * cart badge follows a static queue event that is attached only while the page is shown.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Mobile.Module.Tarife.Features.Checkout;
using Prinevik.Mobile.Module.Tarife.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Warenkorb;
using Prinevik.Mobile.Services.Warenkorb.Domain;
using Prinevik.Models;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using VdvKaGeschlecht = Prinevik.Mobile.Services.Warenkorb.Domain.VdvKaGeschlecht;

namespace Prinevik.Mobile.Module.Tarife.Features.ManuellerTicketVerkauf
{
    public partial class ManuellerTicketVerkaufViewModel : ValidatorViewModelBase, IQueryAttributable
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(ManuellerTicketVerkaufViewModel));

        /// <summary>
        /// When true, passenger name and birth date come from the loaded customer, and the Vorname,
        /// Nachname and Geburtsdatum fields are ignored when the ticket is built.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TicketStatusText))]
        private bool isTicketForMe = true;

        [ObservableProperty]
        private ObservableCollection<Grouping<string, ProduktArt>> groupedProductGroupes;

        [ObservableProperty]
        private ProduktArt selectedProductType;

        [ObservableProperty]
        private ObservableCollection<Produkt> products;

        /// <summary>
        /// Setting this raises OnSelectedProductChanged, which may fill ProductText; checkout needs
        /// it together with SelectedGebiet.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(FormattedPrice))]
        [NotifyPropertyChangedFor(nameof(IsCheckoutVisible))]
        private Produkt selectedProduct;

        [ObservableProperty]
        private ObservableCollection<Gebiet> gebiete;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsCheckoutVisible))]
        [NotifyPropertyChangedFor(nameof(IsTarifgebietErrorVisible))]
        private Gebiet selectedGebiet;

        [Required(ErrorMessage = "Vorname ist erforderlich")]
        [ObservableProperty]
        private string vorname;

        [Required(ErrorMessage = "Nachname ist erforderlich")]
        [ObservableProperty]
        private string nachname;

        [Required(ErrorMessage = "Geburtsdatum ist erforderlich")]
        [ObservableProperty]
        private DateTime? geburtsdatum;

        /// <summary>
        /// Serves as both the price lookup date and the validity start; null means the current time
        /// at the moment of use.
        /// </summary>
        [ObservableProperty]
        private DateTime? selectedDate;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsProductTextVisible))]
        private string productText;

        /// <summary>
        /// Set only in the finally block of LoadAccountData, so it is refreshed on every appearance
        /// even if loading fails.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsCheckoutVisible))]
        [NotifyPropertyChangedFor(nameof(IsTarifgebietErrorVisible))]
        private AccountStatus accountStatus;

        [ObservableProperty]
        private string cartBadgeCount;

        /// <summary>
        /// Filled from navigation in ApplyQueryAttributes and read by Init, so the query must be
        /// applied before Init runs.
        /// </summary>
        public ProduktArt DefaultProduktArt { get; set; }

        public Produkt DefaultProdukt { get; set; }

        public bool IsProductTextVisible => !string.IsNullOrWhiteSpace(ProductText);
        public string TicketStatusText => IsTicketForMe ? "Ticket ist für mich" : "Ticket ist für jemand anderes";
        /// <summary>
        /// Turns cents into euros with two decimals, e.g. 1990 becomes 19.90 followed by the euro
        /// sign; the decimal separator follows the current culture.
        /// </summary>
        public string FormattedPrice => SelectedProduct != null ? $"{SelectedProduct.PreisInCent / 100.0:0.00} €" : string.Empty;
        /// <summary>
        /// Checkout needs a product, a tariff area and an account whose Kundennummer is known.
        /// </summary>
        public bool IsCheckoutVisible => SelectedProduct != null && SelectedGebiet != null && AccountStatus == AccountStatus.LoggedInAndVerified;
        /// <summary>
        /// Shown only to verified users, so guests see no area error before they log in.
        /// </summary>
        public bool IsTarifgebietErrorVisible => SelectedGebiet == null && AccountStatus == AccountStatus.LoggedInAndVerified;

        /// <summary>
        /// Loaded lazily and cached: LoadAccountData reads storage only while this is null.
        /// </summary>
        private Account currentAccount;
        private TarifVersion latestValidVersion;
        private CustomerData customer;

        private readonly ITextRepository textRepository;
        private readonly IDataProvider dataProvider;
        private readonly ICustomerService customerService;
        private readonly IWarenkorbService warenkorbService;
        private readonly IAppConfig appConfig;
        private readonly IAlertService alertService;
        private readonly PaymentHandler paymentHandler;
        private readonly ITarifdatenRepository tarifdatenRepository;

        /// <summary>
        /// Cleared by ShowCheckoutPopup around its internal AddToWarenkorb call so that no toast
        /// appears just before the cart page opens.
        /// </summary>
        private bool showToast = true;

        public ManuellerTicketVerkaufViewModel(PaymentHandler paymentHandler, ITarifdatenRepository tarifdatenRepository, ITextRepository textRepository, IDataProvider dataProvider, ICustomerService customerService, IWarenkorbService warenkorbService, IAppConfig appConfig, IAlertService alertService)
        {
            // Only the payment handler is asserted, and the other dependencies are stored
            // unchecked.
            Assert.NotNull(paymentHandler);
            this.paymentHandler = paymentHandler;

            this.tarifdatenRepository = tarifdatenRepository;
            this.textRepository = textRepository;
            this.dataProvider = dataProvider;
            this.customerService = customerService;
            this.warenkorbService = warenkorbService;
            this.appConfig = appConfig;
            this.alertService = alertService;
        }

        /// <summary>
        /// Both keys must be present, because the indexer throws for a missing key and the casts
        /// throw for a wrong type. The explicit notifications update bindings on the two plain
        /// auto-properties.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            DefaultProduktArt = (ProduktArt)query["SelectedProductType"];
            DefaultProdukt = (Produkt)query["SelectedProduct"];

            OnPropertyChanged(nameof(DefaultProduktArt));
            OnPropertyChanged(nameof(DefaultProdukt));
        }

        public override async Task Init()
        {
            try
            {
                IsBusy = true;

                // The areas are queried regardless of the version, but Gebiete is only assigned
                // when a valid version exists.
                latestValidVersion = tarifdatenRepository.GetLatestValidVersion();
                var gebiete = tarifdatenRepository.GetAllGebiete();

                if (latestValidVersion != null)
                {
                    LoadProductGroupes(latestValidVersion.VersionId);
                    Gebiete = new ObservableCollection<Gebiet>(gebiete);
                }

                // Sets the initial badge value before any event handler is attached in
                // LoadOnAppearing.
                CartBadgeCount = WarenkorbQueue.ItemCount.ToString();

                // Searches the groups for the entry whose Id matches the default type and selects
                // that instance from the grouped list. Assigning it raises
                // OnSelectedProductTypeChanged, which reloads Products and clears SelectedProduct.
                SelectedProductType = GroupedProductGroupes.FirstOrDefault(g => g.Any(p => p.Id == DefaultProduktArt.Id))?.FirstOrDefault(p => p.Id == DefaultProduktArt.Id);
                // Must run after the type selection, because that handler resets SelectedProduct
                // to null. It prefers the product passed in, and falls back to the first loaded
                // product when no Id matches.
                SelectedProduct = Products.FirstOrDefault(p => p.Id == DefaultProdukt?.Id) ?? Products.FirstOrDefault();

                await base.Init();
            }
            catch (Exception ex)
            {
                // Any failure, including a missing version or default, is only logged, and the
                // page stays without data.
                Log.Error("Fehler beim Laden der Tarifdaten.", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override async Task LoadOnAppearing()
        {
            // The static event holds the handler only while the page is shown: LoadOnDisappearing
            // removes it, so a closed page's view model is not kept alive. The count is read again
            // because the cart may have changed meanwhile.
            CartBadgeCount = WarenkorbQueue.ItemCount.ToString();
            WarenkorbQueue.ItemCountChanged -= OnWarenkorbItemCountChanged;
            WarenkorbQueue.ItemCountChanged += OnWarenkorbItemCountChanged;

            // Because the account is cached with ??=, an account stored while the page was hidden
            // is read only if none had been loaded before.
            await LoadAccountData();
        }

        public override Task LoadOnDisappearing()
        {
            WarenkorbQueue.ItemCountChanged -= OnWarenkorbItemCountChanged;
            return base.LoadOnDisappearing();
        }

        private void OnWarenkorbItemCountChanged(object sender, EventArgs e)
        {
            CartBadgeCount = WarenkorbQueue.ItemCount.ToString();
        }

        [RelayCommand]
        private async Task ShowCheckoutPopup()
        {
            // An empty cart leads to a direct single-ticket purchase. Otherwise the ticket joins
            // the existing cart so that everything is paid together on the cart page.
            if (WarenkorbQueue.ItemCount == 0)
            {
                var checkoutPopupViewModel = new CheckoutPopupViewModel();
                var checkoutPopup = new CheckoutPopupView(checkoutPopupViewModel);

                // Waits until the popup closes. The user's choice is then read from the view model
                // rather than from the popup result.
                _ = await Shell.Current.CurrentPage.ShowPopupAsync(checkoutPopup);

                if (checkoutPopupViewModel.Action == CheckoutPopupAction.PurchaseTicket)
                {
                    await PurchaseTicket(checkoutPopupViewModel);
                }
            }
            else
            {
                // The flag is shared state read by AddToWarenkorb, so it must be cleared before
                // that call and restored afterwards.
                showToast = false;
                await AddToWarenkorb();
                await OpenShoppingCart();
                showToast = true;
            }
        }

        [RelayCommand]
        private async Task AddToWarenkorb()
        {
            try
            {
                Assert.NotNull(customer, nameof(customer));
                Assert.NotNull(SelectedProduct);
                Assert.NotNull(SelectedGebiet);

                // Extracts the VAT contained in a gross price. For example, 1990 cents at 7
                // percent gives 19.90 / 1.07 * 0.07 = 1.30187 euros, which Math.Ceiling raises to
                // 131 cents. Rounding up means any fraction of a cent counts as a whole cent.
                decimal preisInEuro = (decimal)SelectedProduct.PreisInCent / 100m;
                decimal vatRate = (decimal)SelectedProduct.MwstProzent / 100m;

                decimal vatAmountNetto = preisInEuro / (1 + vatRate) * vatRate;

                decimal mwstBetragInEuro = Math.Ceiling(vatAmountNetto * 100m) / 100;

                // Names the item after the product type, not the product, and uses the current
                // time when no date was picked.
                var warenkorbItem = new WarenkorbCheckoutItem
                {
                    Produktname = SelectedProductType.Bezeichnung,
                    PreisInCent = SelectedProduct.PreisInCent,
                    Gueltigkeit = SelectedDate ?? DateTime.Now,
                    TarifVersionId = SelectedProduct.VersionId,
                    ProduktId = SelectedProduct.Id,
                    ProduktPreisMwstId = SelectedProduct.MwstId,
                    Preisstufe = SelectedProduct.Preisstufe,
                    TarifTyp = SelectedProduct.TarifartId,
                    StartTarifgebietNummer = int.Parse(SelectedGebiet.Nummer),
                    ProduktPreisMwstInCent = (int)Math.Round(mwstBetragInEuro * 100, 2),
                    Person = new WarenkorbPerson
                    {
                        Vorname = IsTicketForMe ? customer?.FirstName ?? string.Empty : Vorname,
                        Nachname = IsTicketForMe ? customer.LastName : Nachname,
                        Geburtsdatum = IsTicketForMe ? customer.BirthDate : Geburtsdatum.Value,
                    }
                };

                WarenkorbQueue.AddItem(warenkorbItem);

                if (showToast)
                {
                    await Toast.Make("Dein Ticket wurde erfolgreich in den Warenkorb hinzugefügt", duration: ToastDuration.Short).Show();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Hinzufügen des Tickets zum Warenkorb", ex);
            }
        }

        /// <summary>
        /// Runs the two-step purchase for one item. First PrepareWarenkorbKauf registers the cart.
        /// Then, when needed, the payment handler validates the method through the returned
        /// redirect URL. Finally AccomplishWarenkorbKauf completes the purchase with the returned
        /// cart and payment ids. Failed assertions and service errors all end in the error popup.
        /// </summary>
        private async Task PurchaseTicket(CheckoutPopupViewModel checkoutPopupViewModel)
        {
            try
            {
                IsBusy = true;

                // Kundennummer is later parsed as the customer number, so a stored account without
                // one cannot buy.
                Assert.NotNull(currentAccount, nameof(currentAccount));
                Assert.NotNull(currentAccount.Kundennummer, "Kundennummer");
                Assert.NotNull(checkoutPopupViewModel.SelectedPayment, "SelectedPayment");
                Assert.NotNull(SelectedProduct, nameof(SelectedProduct));
                Assert.NotNull(SelectedGebiet, nameof(SelectedGebiet));
                Assert.NotNull(customer, nameof(customer));

                decimal preisInEuro = (decimal)SelectedProduct.PreisInCent / 100m;
                decimal vatRate = (decimal)SelectedProduct.MwstProzent / 100m;

                decimal vatAmountNetto = preisInEuro / (1 + vatRate) * vatRate;

                // Same VAT computation as in AddToWarenkorb, so cart and direct purchases record
                // the same tax amount.
                decimal mwstBetragInEuro = Math.Ceiling(vatAmountNetto * 100m) / 100;

                WarenkorbItem warenkorbItem = new()
                {
                    TarifVersionId = SelectedProduct.VersionId,
                    TarifTyp = SelectedProduct.TarifartId,
                    ProduktId = SelectedProduct.Id,
                    ProduktBeschreibung = SelectedProduct.Bezeichnung,
                    PreisInCent = SelectedProduct.PreisInCent,
                    PreisMwstInCent = (int)Math.Round(mwstBetragInEuro * 100, 2),
                    PreisMwstId = SelectedProduct.MwstId,
                    Preisstufe = SelectedProduct.Preisstufe,
                    Gueltigkeitsbeginn = SelectedDate ?? DateTime.Now,
                    HauptProdukt = true,
                    StartTarifgebietNummer = int.Parse(SelectedGebiet.Nummer),
                    FahrgastVorname = IsTicketForMe ? customer.FirstName : Vorname,
                    FahrgastNachname = IsTicketForMe ? customer.LastName : Nachname,
                    FahrgastGeburtsdatum = IsTicketForMe ? customer.BirthDate : Geburtsdatum.Value,
                    FahrgastGeschlecht = VdvKaGeschlecht.Unbekannt,
                };

                Prinevik.Mobile.Services.Warenkorb.Domain.Warenkorb warenkorb =
                    new()
                    {
                        MandantId = int.Parse(appConfig.Get("MandantId", "100")),
                        KundenNummer = int.Parse(currentAccount.Kundennummer),
                        WarenkorbPayment = new WarenkorbPayment
                        {
                            WarenkorbPaymentPsp = new WarenkorbPaymentPsp
                            {
                                PaymentMethodId = checkoutPopupViewModel.SelectedPayment.Id,
                                PaymentMethodType = checkoutPopupViewModel.SelectedPayment.PaymentMethodTyp,
                                PaymentProviderType = PaymentProviderType.LogPay
                            }
                        },
                        WarenkorbItems = new List<WarenkorbItem>
                    {
                        warenkorbItem
                    }
                    };

                var prepareWarenkorbResponse = await warenkorbService.PrepareWarenkorbKauf(warenkorb, currentAccount);

                var isPaymentMethodValidated = false;
                // A reply without a redirect URL means no extra payment step, so the purchase goes
                // straight on.
                if (!string.IsNullOrEmpty(prepareWarenkorbResponse.PaymentRedirectUrl))
                {
                    isPaymentMethodValidated = await paymentHandler.ValidatePaymentMethod(prepareWarenkorbResponse.PaymentRedirectUrl);
                }
                else
                {
                    isPaymentMethodValidated = true;
                }

                // When validation fails, nothing more happens: no completion, no navigation and no
                // message, and the busy flag is cleared in finally.
                if (isPaymentMethodValidated)
                {
                    var accomplishWarenkorbKaufReply = await warenkorbService.AccomplishWarenkorbKauf(new AccomplishWarenkorbKaufRequest
                    { Warenkorb = warenkorb, WarenkorbId = prepareWarenkorbResponse.WarenkorbId, PaymentId = prepareWarenkorbResponse.PaymentId }, currentAccount);

                    // Leaves the page before broadcasting, so the message's recipients act after
                    // this page has been closed.
                    await Shell.Current.GoToAsync("..");

                    WeakReferenceMessenger.Default.Send(new Prinevik.Mobile.Messages.TicketPurchasedMessage(accomplishWarenkorbKaufReply.Tickets));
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

        /// <summary>
        /// Fills currentAccount and customer at most once and fetches the customer only while
        /// either the customer number or the customer is missing. When the account has no
        /// Kundennummer but the customer data carries one, it is copied in and the account is saved
        /// again, which turns the status into LoggedInAndVerified.
        /// </summary>
        private async Task LoadAccountData()
        {
            try
            {
                currentAccount ??= await dataProvider.GetStoredData<Account>();

                if (currentAccount != null)
                {
                    if (currentAccount.Kundennummer.IsNullOrEmpty() || customer == null)
                    {
                        customer ??= await customerService.GetCustomerData(currentAccount);

                        if (customer != null && currentAccount.Kundennummer.IsNullOrEmpty())
                        {
                            currentAccount.Kundennummer = customer.Kundennummer.ToString();
                            await dataProvider.SetStoredData(currentAccount);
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
                // Classifies the account as follows: no account means NotLoggedIn, an account
                // without a customer number means LoggedInAndNotVerified, and otherwise
                // LoggedInAndVerified. This also runs after an exception.
                AccountStatus = currentAccount == null
                ? AccountStatus.NotLoggedIn
                : currentAccount.Kundennummer.IsNullOrEmpty() ? AccountStatus.LoggedInAndNotVerified : AccountStatus.LoggedInAndVerified;
            }
        }

        [RelayCommand]
        private async Task OpenShoppingCart()
        {
            try
            {
                IsBusy = true;
                await Shell.Current.GoToAsync($"WarenkorbUebersichtView");
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen des Warenkorbs.", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        [RelayCommand]
        private async Task OpenPrivacyPolicy()
        {
            try
            {
                var uri = new Uri("https://www.verkehrsbetrieb.example/datenschutz");
                await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen der Datenschutzbestimmungen", ex);
            }
        }

        [RelayCommand]
        private async Task OpenTerms()
        {
            try
            {
                var uri = new Uri("https://www.verkehrsbetrieb.example/agb");
                await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen der AGB", ex);
            }
        }

        [RelayCommand]
        private async Task OpenEditProfile()
        {
            try
            {
                IsBusy = true;
                // Passes the cached account and customer on, so either may be null if loading has
                // not succeeded.
                var navigationParameter = new ShellNavigationQueryParameters
                {
                    { "CurrentAccount", currentAccount },
                    { "CurrentCustomerData", customer }
                };
                await Shell.Current.GoToAsync($"EditProfileView", navigationParameter);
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
                await Shell.Current.GoToAsync($"login");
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

        /// <summary>
        /// Groups that share a Bezeichnung merge into one entry holding the product types of all of
        /// them, so the list shows each name once.
        /// </summary>
        private void LoadProductGroupes(int versionId)
        {
            var allProductGroupes = tarifdatenRepository.GetProductGroupesAndTypesByVersionId(versionId);

            IList<Grouping<string, ProduktArt>> grouped = allProductGroupes.GroupBy(g => g.Bezeichnung)
              .Select(g => new Grouping<string, ProduktArt>(g.Key, g.SelectMany(p => p.ProduktArten)))
              .ToList();

            GroupedProductGroupes = new ObservableCollection<Grouping<string, ProduktArt>>(grouped);
        }

        /// <summary>
        /// Products are fetched with prices for the selected date, or for now when no date is set,
        /// and entries with Preisstufe "K" are left out. A null value keeps the previous product
        /// list but still clears the selection and the text.
        /// </summary>
        partial void OnSelectedProductTypeChanged(ProduktArt value)
        {
            if (value != null)
            {
                Products = new ObservableCollection<Produkt>(tarifdatenRepository.GetProductsWithPrices(SelectedDate.HasValue ? SelectedDate.Value : DateTime.Now, value.Id).Where(p => p.Preisstufe != "K"));
            }
            SelectedProduct = null;
            ProductText = null;
        }

        partial void OnSelectedProductChanged(Produkt value)
        {
            // A key of zero or less means no sales text exists, and ProductText is then left as it
            // was.
            if (value != null && value.BezeichnungVertriebKey > 0)
            {
                ProductText = textRepository.GetTextFromKey(value.BezeichnungVertriebKey);
            }
        }
    }
}
