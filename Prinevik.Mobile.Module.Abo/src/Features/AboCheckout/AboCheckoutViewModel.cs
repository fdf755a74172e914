/*
 * Drives checkout of a subscription product: Shell navigation hands in the product, the start-date
 * options and an optional voucher, and later the SEPA payment chosen on the SEPA page. Init picks
 * the payment process from the module feature config, and LoadOnAppearing loads the stored Account
 * that the purchase needs. A purchase builds a Warenkorb, adds a payment part unless a voucher
 * makes the product free, and then runs PurchaseAbo. PurchaseAbo prepares the purchase, validates
 * the payment through a redirect URL when one is returned, completes the purchase, broadcasts the
 * tickets and returns to the root page.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Briraria.Diagnostics;
using Google.Protobuf;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag;
using Prinevik.Mobile.Module.Abo.Features.SepaLastschrift;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Module.Tarife.Features.Checkout;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.MaaS;
using Prinevik.Mobile.Services.ProduktAngebot.Domain;
using Prinevik.Mobile.Services.Warenkorb;
using Prinevik.Mobile.Services.Warenkorb.Domain;
using Prinevik.Mobile.Services.Warenkorb.Helpers;
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.Module.Abo.Features.AboCheckout
{
    public partial class AboCheckoutViewModel : ValidatorViewModelBase, IQueryAttributable
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(AboCheckoutViewModel));

        [ObservableProperty]
        private AboCheckoutItem aboCheckoutItem = null!;
        [ObservableProperty]
        private DateTime? selectedGueltigAb;
        [ObservableProperty]
        private ObservableCollection<object> gueltigAbListe = null!;
        [ObservableProperty, NotifyPropertyChangedFor(nameof(CanPurchase))]
        private bool isAGBChecked;
        [ObservableProperty, NotifyPropertyChangedFor(nameof(CanPurchase))]
        private bool isTarifbestimmungenChecked;
        [ObservableProperty, NotifyPropertyChangedFor(nameof(CanPurchase))]
        private bool isDatenschutzChecked;
        [ObservableProperty, NotifyPropertyChangedFor(nameof(HasSelectedSepaPayment), nameof(CanPurchase))]
        private SepaPayment? sepaPayment;
        [ObservableProperty, NotifyPropertyChangedFor(nameof(CanPurchase))]
        private bool isPaymentProcessPSP;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasGutschein), nameof(IsProductFree))]
        private GutscheinResponse gutscheinResponse = null!;

        [ObservableProperty]
        private string gutscheinCode = null!;

        /// <summary>
        /// In PSP mode the three checkboxes and the SEPA selection are not required. Otherwise all
        /// four must hold: with every box checked but no SepaPayment set, the result is false.
        /// </summary>
        public bool CanPurchase => IsPaymentProcessPSP || (IsAGBChecked && IsTarifbestimmungenChecked && IsDatenschutzChecked && HasSelectedSepaPayment);
        public bool HasSelectedSepaPayment => SepaPayment != null;
        /// <summary>
        /// A voucher counts only when a response exists and its Result is Verfuegbar; other results
        /// leave the full price and payment in place.
        /// </summary>
        public bool HasGutschein => GutscheinResponse != null! && GutscheinResponse.Result == GutscheinCheckResult.Verfuegbar;

        /// <summary>
        /// A null response gives null == 0, which is false. So only a present response with
        /// RestPreisInCent 0 marks the product as free, whether or not its Result is Verfuegbar.
        /// </summary>
        public bool IsProductFree => GutscheinResponse?.RestPreisInCent == 0;

        /// <summary>
        /// Set by LoadOnAppearing and left null if loading fails; PurchaseAboProduct and
        /// CreateWarenkorb assert it before use.
        /// </summary>
        private Account account = null!;
        private readonly PaymentHandler paymentHandler;
        private readonly IDataProvider dataProvider;
        private readonly IWarenkorbService warenkorbService;
        private readonly IAppConfig appConfig;
        private readonly IAlertService alertService;

        public AboCheckoutViewModel(PaymentHandler paymentHandler, IDataProvider dataProvider,
            IWarenkorbService warenkorbService, IAppConfig appConfig, IAlertService alertService)
        {
            this.paymentHandler = paymentHandler;
            this.dataProvider = dataProvider;
            this.warenkorbService = warenkorbService;
            this.appConfig = appConfig;
            this.alertService = alertService;
        }

        public override Task Init()
        {
            //SET Payment Eligible from Config
            var config = ModulConfigService.GetFeatureConfig("AboVerkauf") as AboModuleFeatureConfig;
            // The type pattern yields false for a missing or differently typed config, so such
            // cases fall back to the SEPA path.
            IsPaymentProcessPSP = config?.PaymentProcess is PaymentProcess.PSP;
            
            return base.Init();
        }

        public override async Task LoadOnAppearing()
        {
            try
            {
                IsBusy = true;
                // A load failure is only logged; the page stays usable, but a later purchase then
                // fails its account assertion.
                account = await dataProvider.GetStoredData<Account>();
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Laden des Abo Checkout", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        [RelayCommand]
        private async Task EditGueltigAb()
        {
            try
            {
                // The list falls back to an empty collection when no options were passed. The
                // chosen value is cast to DateTime, so every list entry must be a DateTime.
                var gueltigAbPopup = new CustomListValuePicker
                {
                    TitleLabelText = "Gültig ab",
                    SelectionList = GueltigAbListe ?? new ObservableCollection<object>(),
                    SelectedValue = SelectedGueltigAb,
                    ChosenValueCommand = new Command(selectedValue => SelectedGueltigAb = (DateTime)selectedValue)
                };
                await Shell.Current.CurrentPage.ShowPopupAsync(gueltigAbPopup);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen des Gültig ab Popups", ex);
            }
        }

        [RelayCommand]
        private async Task PurchaseAboProduct()
        {
            try
            {
                // Any exception thrown in this block, from the asserts, CreateWarenkorb or
                // CreateWarenkorbPayment, is only logged, with no alert to the user. Failures
                // inside PurchaseAbo are handled there instead.
                Assert.NotNull(account, nameof(account));

                var warenkorb = CreateWarenkorb();
                
                // Payment is skipped only when a voucher is available and leaves nothing to pay.
                // For example, a valid voucher with RestPreisInCent 500 still needs a payment, and
                // one with 0 does not.
                if (!HasGutschein || !IsProductFree)
                {
                    warenkorb.WarenkorbPayment = await CreateWarenkorbPayment();
                }
                
                await PurchaseAbo(warenkorb, account);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen des Checkout Popups", ex);
            }
        }

        private async Task<WarenkorbPayment> CreateWarenkorbPayment()
        {
            var payment = new WarenkorbPayment();
            
            if (IsPaymentProcessPSP)
            {
                var selectedPayment = await GetSelectedPspPaymentMethod();

                // If the popup is closed without choosing PurchaseTicket, the payment is
                // returned without a PSP part and the purchase still continues with it.
                if (selectedPayment is not null)
                {
                    // The provider is always set to Payone here; only the method id and type come
                    // from the popup selection.
                    payment.WarenkorbPaymentPsp = new WarenkorbPaymentPsp
                    {
                        PaymentMethodId = selectedPayment.Id,
                        PaymentMethodType = selectedPayment.PaymentMethodTyp,
                        PaymentProviderType = PaymentProviderType.Payone
                    };
                }
            }
            else
            {
                // CanPurchase already requires a SepaPayment in non-PSP mode, so this assert
                // catches calls that bypass that guard.
                Assert.NotNull(SepaPayment, nameof(SepaPayment));
                payment.WarenkorbPaymentSepa = new WarenkorbPaymentSepa { Iban = SepaPayment.Iban };
            }
            
            return payment;
        }

        private Warenkorb CreateWarenkorb()
        {
            Assert.NotNull(account?.Kundennummer, "Kundennummer");
            Assert.NotNull(SelectedGueltigAb, "SelectedGueltigAb");
            Assert.NotNull(AboCheckoutItem, "AboCheckoutItem");

            // MandantId uses the default "100" when the config has no entry. int.Parse throws on a
            // non-numeric config value or Kundennummer, and the caller's catch only logs it.
            var warenkorb = new Warenkorb
            {
                MandantId = int.Parse(appConfig.Get("MandantId", "100")),
                KundenNummer = int.Parse(account.Kundennummer!),
                WarenkorbItems = CreateWarenkorbItem(),
                WarenkorbAboAnlageDaten = new WarenkorbAboAnlageDaten
                {
                    AboGueltigAb = SelectedGueltigAb!.Value
                }
            };

            // Separate subscriber data is sent only when the ticket is for someone other than the
            // account holder; otherwise the account's own customer data applies.
            if (!AboCheckoutItem.AboKunde.IsTicketForMe)
            {
                warenkorb.WarenkorbAboAnlageDaten.AbweichenderAboKundeDaten = new AbweichenderAboKundeDaten
                {
                    AnredeId = AboCheckoutItem.AboKunde.AndredId,
                    Geburtsdatum = AboCheckoutItem.AboKunde.Geburtsdatum,
                    Nachname = AboCheckoutItem.AboKunde.Nachname,
                    Vorname = AboCheckoutItem.AboKunde.Vorname,
                    Geschlecht = WarenkorbHelper.ConvertCustomerGender(AboCheckoutItem.AboKunde.Geschlecht),
                    Strasse = AboCheckoutItem.AboKunde.Strasse,
                    Hausnummer = AboCheckoutItem.AboKunde.Hausnummer,
                    HausnummerZusatz = AboCheckoutItem.AboKunde.HausnummerZusatz,
                    Postleitzahl = AboCheckoutItem.AboKunde.Postleitzahl,
                    Ort = AboCheckoutItem.AboKunde.Ort,
                    LandId = AboCheckoutItem.AboKunde.LandId
                };
            }

            // The code is sent only for an available voucher, matching the reduced price set in
            // CreateWarenkorbItem.
            if (HasGutschein)
            {
                warenkorb.WarenkorbAboAnlageDaten.GutscheinCode = GutscheinCode;
            }
            
            return warenkorb;
        }
        
        /// <summary>
        /// Shows the checkout popup and waits for it to close. It returns the selected payment only
        /// when the popup ended with PurchaseTicket, and null for any other action.
        /// </summary>
        private async Task<Prinevik.Mobile.Services.Payment.Domain.Payment?> GetSelectedPspPaymentMethod()
        {
            var checkoutPopupViewModel = new CheckoutPopupViewModel();
            var checkoutPopup = new CheckoutPopupView(checkoutPopupViewModel);
            await Shell.Current.CurrentPage.ShowPopupAsync(checkoutPopup);
            
            return checkoutPopupViewModel.Action == CheckoutPopupAction.PurchaseTicket 
                ? checkoutPopupViewModel.SelectedPayment 
                : null;
        }

        private async Task PurchaseAbo(Warenkorb warenkorb, Account account)
        {
            try
            {
                IsBusy = true;
                // The prepare step returns the WarenkorbId and PaymentId that the accomplish step
                // must echo back, plus an optional PaymentRedirectUrl.
                var prepareWarenkorbResponse = await warenkorbService.PrepareWarenkorbKauf(warenkorb, account);

                var isPaymentMethodValid = false;

                // With no redirect URL the payment counts as valid. When validation returns false,
                // nothing further happens: no completion, no alert, and IsBusy is reset.
                if (!string.IsNullOrEmpty(prepareWarenkorbResponse.PaymentRedirectUrl))
                {
                    isPaymentMethodValid = await paymentHandler.ValidatePaymentMethod(prepareWarenkorbResponse.PaymentRedirectUrl);
                }
                else
                {
                    isPaymentMethodValid = true;
                }

                if (isPaymentMethodValid)
                {
                    var accomplishWarenkorbKaufReply = await warenkorbService.AccomplishWarenkorbKauf(
                        new AccomplishWarenkorbKaufRequest
                        {
                            Warenkorb = warenkorb,
                            WarenkorbId = prepareWarenkorbResponse.WarenkorbId,
                            PaymentId = prepareWarenkorbResponse.PaymentId
                        }, account);

                    // Tickets are broadcast before navigating away, so subscribers receive them
                    // while the navigation stack is still intact.
                    WeakReferenceMessenger.Default.Send(new Messages.TicketPurchasedMessage(accomplishWarenkorbKaufReply.Tickets));
                    await Shell.Current.Navigation.PopToRootAsync();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Kauf des Abos", ex);
                // Unlike PurchaseAboProduct, failures in prepare, validation or completion are
                // shown to the user as an alert.
                await alertService.DisplayPopup("Fehler beim Kauf des Abos", "Es ist ein Fehler beim Kauf des Abos aufgetreten.");
            }
            finally
            {
                IsBusy = false;
            }
        }

        [RelayCommand]
        private async Task AddSepaPayment()
        {
            try
            {
                IsBusy = true;
                // The chosen SEPA payment comes back through ApplyQueryAttributes under the
                // "SepaPayment" key. IsBusy covers only the navigation call.
                await Shell.Current.GoToAsync(nameof(SepaLastschriftView));
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Hinzufügen einer Zahlungsmethode", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        [RelayCommand]
        private async Task OpenSepaLastschriftmandatPopup()
        {
            try
            {
                await Shell.Current.CurrentPage.ShowPopupAsync(new SepaLastschriftmandatPopup());
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen des SEPA-Lastschriftmandat Popups", ex);
            }
        }

        /// <summary>
        /// Builds a list with one main item for the subscription product, taking passenger data
        /// from AboKunde and the start date from SelectedGueltigAb.
        /// </summary>
        private List<WarenkorbItem> CreateWarenkorbItem()
        {
            Assert.NotNull(AboCheckoutItem, "AboCheckoutItem");
            Assert.NotNull(SelectedGueltigAb, "SelectedGueltigAb");
            
            var warenkorbItem = new WarenkorbItem
            {
                FahrgastGeburtsdatum = AboCheckoutItem.AboKunde.Geburtsdatum,
                FahrgastNachname = AboCheckoutItem.AboKunde.Nachname,
                FahrgastVorname = AboCheckoutItem.AboKunde.Vorname,
                ProduktBeschreibung = AboCheckoutItem.ProduktBezeichnung,
                Gueltigkeitsbeginn = SelectedGueltigAb.Value,
                HauptProdukt = true,
                TarifVersionId = AboCheckoutItem.TarifVersionId,
                ProduktId = AboCheckoutItem.ProduktId,
                PreisMwstId = AboCheckoutItem.PreisMwstId,
                TarifTyp = AboCheckoutItem.TarifTyp,
                PreisMwstInCent = AboCheckoutItem.PreisMwstInCent,
                AboProduktAngebotId = AboCheckoutItem.AboProduktAngebotId,
                Preisstufe = string.Empty,
                StartTarifgebietNummer = 0,
                FahrgastGeschlecht = WarenkorbHelper.ConvertCustomerGender(AboCheckoutItem.AboKunde.Geschlecht)
            };

            // An available voucher replaces the price with its remaining price. For example,
            // PreisInCent 4900 and a voucher with RestPreisInCent 1900 give an item price of 1900.
            if (GutscheinResponse is not null && HasGutschein)
            {
                warenkorbItem.PreisInCent = GutscheinResponse.RestPreisInCent;
            }
            else
            {
                warenkorbItem.PreisInCent = AboCheckoutItem.PreisInCent;
            }
            
            return [warenkorbItem];
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // An empty query leaves all current state unchanged.
            if (query.Count == 0) return;
            
            // Two navigation cases arrive here. Returning from the SEPA page sets only SepaPayment
            // and keeps the product already loaded. Any other query must hold AboCheckoutItem,
            // SelectedGueltigAb and GueltigAbListe, and a missing key throws from the dictionary
            // indexer.
            if (query.TryGetValue("SepaPayment", out var value))
            {
                SepaPayment = (SepaPayment)value;
                // The generated setter skips notification when the same instance is assigned, so
                // the explicit call makes bindings and CanPurchase refresh every time.
                OnPropertyChanged(nameof(SepaPayment));
            }
            else
            {
                AboCheckoutItem = (AboCheckoutItem)query["AboCheckoutItem"];
                SelectedGueltigAb = (DateTime)query["SelectedGueltigAb"];
                GueltigAbListe = (ObservableCollection<object>)query["GueltigAbListe"];
                
                // A voucher is applied only when both keys are present; note the key spelling
                // "Gutscheincode", which differs from the property name.
                if (query.TryGetValue("GutscheinResponse", out var response) && query.TryGetValue("Gutscheincode", out var code))
                {
                    GutscheinResponse = (GutscheinResponse)response;
                    GutscheinCode = (string)code;
                    OnPropertyChanged(nameof(GutscheinResponse));
                    OnPropertyChanged(nameof(GutscheinCode));
                }

                // These explicit notifications repeat the setters' own and fire even when the
                // values equal the previous ones.
                OnPropertyChanged(nameof(AboCheckoutItem));
                OnPropertyChanged(nameof(SelectedGueltigAb));
                OnPropertyChanged(nameof(GueltigAbListe));
            }
        }
    }
}
