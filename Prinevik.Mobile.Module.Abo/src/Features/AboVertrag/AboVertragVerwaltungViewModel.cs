/*
 * Loads the logged-in user's subscription contracts, orders them for display and keeps bound flags
 * for the page's login, verification and empty states. On each appearance it reads the stored
 * account and loads that account's customer data. When Init or a message has flagged a refresh and
 * someone is logged in, it fetches the contracts, flattens them per subscription and stores the
 * account again with its HasActiveAbos flag. The flags form one chain: setting Account, either
 * item flag or the verification flag runs CheckForAccountVerification, which derives the two
 * combined flags. The commands open the contract, profile and login pages and pass their data as
 * navigation parameters.
 */
namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag;

using System.Collections.ObjectModel;
using System.Linq;
using Mobile.Base;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CustomControls.Popups.CustomPopup;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Messages;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Models;
using Module.Abo.Models;
using Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Repositories;
using Prinevik.Services.Background;
using Account = Prinevik.Mobile.Models.Account;
using AboVertragAnzeige = Models.AboVertragAnzeige;

    public partial class AboVertragVerwaltungViewModel : ViewModelBase, IBackgroundInitializable, IRecipient<CurrentAccountChangedMessage>, IRecipient<VertraegeToRefreshMessage>
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(AboVertragVerwaltungViewModel));
        
        /// <summary>
        /// Every assignment, including the storage reads in SetLoggedInFlag and LoadVertraegeAsync,
        /// recomputes the verification flags against whatever CurrentCustomerData holds at that
        /// moment.
        /// </summary>
        public Account? Account
        {
            get => account;
            set
            {
                SetProperty(ref account, value);
                CheckForAccountVerification();
            }
        }
        
        /// <summary>
        /// Null before the first load and after a failed load; in both cases
        /// CheckForAccountVerification uses the account's own customer number instead.
        /// </summary>
        private CustomerData? CurrentCustomerData { get; set; }
        
        /// <summary>
        /// NotifyPropertyChangedFor only raises the change event for HasNoAboVertragItems; its
        /// actual value is assigned in the finally block of LoadVertraegeAsync.
        /// </summary>
        [ObservableProperty, NotifyPropertyChangedFor(nameof(HasNoAboVertragItems))]
        public ObservableCollection<AboVertragAnzeige> vertragItems;

        [ObservableProperty]
        public bool isLoggedIn;
        
        [ObservableProperty]
        public bool hasNoAboVertragItems;

        [ObservableProperty]
        private bool hasAboVertragItems;

        [ObservableProperty]
        private bool isVerifiedAndHasNoVertragItems;

        [ObservableProperty]
        private bool isVerifiedAndHasVertragItems;

        [ObservableProperty]
        private bool isCurrentAccountVerified;

        /// <summary>
        /// Set by Init and by both messages, and cleared only after a load has stored the account.
        /// An offline return or a failed load leaves it set, so the next appearance tries again.
        /// </summary>
        [ObservableProperty]
        private bool dataToRefresh;

        [ObservableProperty]
        private bool isRefreshing;

        private readonly ITicketHandler ticketHandler;
        private readonly ICustomerService customerService;
        private readonly IDataProvider dataProvider;
        private readonly IAppConfig config;
        private readonly IMaasStammdatenRepository maasStammdatenRepository;
        private Account? account;

        public AboVertragVerwaltungViewModel(
            ITicketHandler ticketHandler,
            IDataProvider dataProvider,
            IAppConfig config,
            IMaasStammdatenRepository maasStammdatenRepository,
            ICustomerService customerService)
        {
            this.config = config;
            this.dataProvider = dataProvider;
            this.ticketHandler = ticketHandler;
            this.customerService = customerService;
            this.maasStammdatenRepository = maasStammdatenRepository;
        }

        public override async Task Init()
        {
            // Registering before the first refresh flag is set lets account changes and refresh
            // requests reach this instance from then on.
            WeakReferenceMessenger.Default.RegisterAll(this);
            DataToRefresh = true;
        }

        public override async Task LoadOnAppearing()
        {
            await SetLoggedInFlag();

            if (Account != null)
            {
                await LoadCustomerData();
            }
            
            if (DataToRefresh && IsLoggedIn)
            {
                await LoadVertraegeAsync(useBusyIndicator: true);
            }
            
            // The Account setter already ran this check inside SetLoggedInFlag, but before
            // LoadCustomerData replaced CurrentCustomerData, so it is repeated here with the
            // freshly loaded data.
            CheckForAccountVerification();
        }

        private async Task LoadCustomerData()
        {
            try
            {
                // A failure here is only logged. CurrentCustomerData is cleared, so no earlier
                // account's data stays, and the check falls back to the account's customer number.
                CurrentCustomerData = await customerService.GetCustomerData(Account);
            }
            catch (Exception exception)
            {
                Log.Error("Fehler beim Laden der Kundendaten", exception);
                CurrentCustomerData = null;
            }
        }

        /// <summary>
        /// This only flags the refresh, and the actual load happens on the next LoadOnAppearing. A
        /// null message or a null value leaves the flag unchanged.
        /// </summary>
        public void Receive(CurrentAccountChangedMessage message)
        {
            if (message?.Value != null)
            {
                DataToRefresh = true;
            }
        }
        
        public void Receive(VertraegeToRefreshMessage message)
        {
            // A false value leaves the flag as it is, so this message can request a refresh but
            // never cancel a pending one.
            if (message.Value)
            {
                DataToRefresh = true;
            }
        }

        /// <summary>
        /// useBusyIndicator decides whether IsBusy is set here and reset in finally. The offline
        /// popup resets IsBusy either way.
        /// </summary>
        public async Task LoadVertraegeAsync(bool useBusyIndicator = true)
        {
            try
            {
                if (useBusyIndicator)
                {
                    IsBusy = true;
                }

                if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
                {
                    // Without internet, the popup is shown and the app navigates to the tickets tab.
                    // The account is not stored and the data stays flagged for refresh.
                    await MainThread.InvokeOnMainThreadAsync(async () => await BackToTicketsWithPopup("Internetverbindung erforderlich", "Aktualisieren Sie die Verträge, wenn Sie im Internet sind."));
                    return;
                }

                // The account is read from storage again rather than taken from the property. If
                // none is stored, Assert throws, and the catch block clears the list.
                Account = await dataProvider.GetStoredData<Account>();
                Assert.NotNull(Account, nameof(Account));

                var aboData = await ticketHandler.GetAboDaten(Account);

                if (!aboData.IsNullOrEmpty())
                {
                    IList<AboVertragAnzeige> vertraege = new List<AboVertragAnzeige>();
                    IList<AboVertragAnzeige> aktiveVertraege = new List<AboVertragAnzeige>();
                    IList<AboVertragAnzeige> kuenftigAktiveVertraege = new List<AboVertragAnzeige>();
                    IList<AboVertragAnzeige> gekuendigteVertraege = new List<AboVertragAnzeige>();

                    foreach (var abo in aboData)
                    {
                        var aboVertraege = GetVertraege(abo);
                        // Each contract lands in at most one group. Uncancelled contracts split on
                        // GueltigAb against today. Cancelled ones are kept only while
                        // KuendigungsDatum is no earlier than one day before the date AtLastDay
                        // returns for today, so contracts cancelled before that are dropped.
                        aktiveVertraege.AddRange(aboVertraege.Where(v => v.KuendigungsDatum == null && v.GueltigAb <= DateTime.Today));
                        kuenftigAktiveVertraege.AddRange(aboVertraege.Where(v => v.KuendigungsDatum == null && v.GueltigAb > DateTime.Today));
                        gekuendigteVertraege.AddRange(aboVertraege.Where(v => v.KuendigungsDatum != null && v.KuendigungsDatum >= DateTime.Today.AtLastDay().AddDays(-1)));
                    }

                    // The groups are joined in the order active, future, cancelled, each sorted by
                    // GueltigAb ascending. A future contract therefore follows every active one,
                    // whatever their start dates.
                    vertraege.AddRange([
                        ..aktiveVertraege.OrderBy(o => o.GueltigAb),
                        ..kuenftigAktiveVertraege.OrderBy(o => o.GueltigAb),
                        ..gekuendigteVertraege.OrderBy(o => o.GueltigAb)
                    ]);

                    if (vertraege.Count > 0)
                    {
                        VertragItems = new ObservableCollection<AboVertragAnzeige>(vertraege);
                    }
                    else
                    {
                        VertragItems = new ObservableCollection<AboVertragAnzeige>();
                    }
                }
                else
                {
                    VertragItems = new ObservableCollection<AboVertragAnzeige>();
                }
                
                // The flag is true when any item is listed, future and cancelled contracts
                // included, and it reaches storage on the next line.
                Account.HasActiveAbos = VertragItems.Count > 0;
                
                await dataProvider.SetStoredData<Account>(Account);
                DataToRefresh = false;
            }
            catch (Exception exception)
            {
                LogExtensions.Error(Log, "Fehler beim Laden der Verträge", exception);
                // An empty list here makes the finally block set HasNoAboVertragItems to true,
                // while DataToRefresh stays set for the next appearance.
                VertragItems = new ObservableCollection<AboVertragAnzeige>();
            }
            finally
            {
                if (useBusyIndicator)
                {
                    IsBusy = false;
                }
                // This runs on every exit path, including the offline return. The change handlers
                // of both flags recompute the verified flags, the latter's with both values current.
                HasNoAboVertragItems = VertragItems.IsNullOrEmpty();
                HasAboVertragItems = !HasNoAboVertragItems;
            }
        }
        
        public async Task InitializeOnAppStartAsync()
        {
        }

        [RelayCommand]
        private async Task OpenEditProfile()
        {
            try
            {
                IsBusy = true;

                // The account and the customer data are passed as they are at this moment, and the
                // customer data may be null.
                var navigationParameter = new Dictionary<string, object?>
                {
                    ["CurrentAccount"] = Account,
                    ["CurrentCustomerData"] = CurrentCustomerData
                };
                
                await Shell.Current.GoToAsync("EditProfileView", navigationParameter);
            }
            catch (Exception exception)
            {
                LogExtensions.Error(Log, "Fehler beim Navigieren zum Profil bearbeiten.", exception);
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        private async Task SetLoggedInFlag()
        {
            Account = await dataProvider.GetStoredData<Account>();
            IsLoggedIn = Account != null;
        }
        
        /// <summary>
        /// IsBusy is reset first because awaiting the popup lasts until it is closed, and the
        /// caller's finally block runs only after the popup is closed and the navigation has
        /// finished.
        /// </summary>
        private async Task BackToTicketsWithPopup(string popupTitel, string message)
        {
            IsBusy = false;
            var popup = new PopupView(new PopupViewModel { PopupTitel = popupTitel, Message = message });
            await Shell.Current.CurrentPage.ShowPopupAsync(popup);
            // The route starts with three slashes, so this is absolute navigation to the tickets
            // tab rather than a push onto this page's stack.
            await Shell.Current.GoToAsync("///nav/tickets");
        }

        /// <summary>
        /// Builds one display item for each contract with details, so a subscription without such
        /// contracts adds nothing. The name fields take the first ticket's values and fall back to
        /// the customer's values when there is no ticket or the ticket's value is null. For
        /// example, a first ticket at 4990 cents gives a PreisInEuro of 49.90, and no ticket gives
        /// null.
        /// </summary>
        private IList<AboVertragAnzeige> GetVertraege(AboDaten aboDaten)
        {
            IList<AboVertragAnzeige> list = new List<AboVertragAnzeige>();

            foreach (var aboVertrag in aboDaten.AboKunde.Vertraege)
            {
                if (!aboVertrag.HasVertragsDetails)
                {
                    continue;
                }

                list.Add(new AboVertragAnzeige
                {
                    AboTicket = aboVertrag.Tickets.FirstOrDefault(),
                    KundenNummer = aboDaten.AboKunde.KundenNummer,
                    Vorname = aboVertrag.Tickets.FirstOrDefault()?.Vorname ?? aboDaten.AboKunde.Vorname,
                    Nachname = aboVertrag.Tickets.FirstOrDefault()?.Nachname ?? aboDaten.AboKunde.Nachname,
                    FirmenName = aboDaten.AboKunde.FirmenName,
                    GeburtsDatum = aboDaten.AboKunde.GeburtsDatum,
                    Strasse = aboDaten.AboKunde.Strasse,
                    HausNummer = aboDaten.AboKunde.HausNummer,
                    HausNummerZusatz = aboDaten.AboKunde.HausNummerZusatz,
                    Postleitzahl = aboDaten.AboKunde.Postleitzahl,
                    Ort = aboDaten.AboKunde.Ort,
                    MandantId = aboDaten.AboKunde.MandantId,
                    BuchungskreisId = aboDaten.AboKunde.BuchungsKreisId,
                    VertragId = aboVertrag.AboVertragId,
                    VertragsTyp = aboVertrag.VertragsTyp,
                    GueltigAb = aboVertrag.GueltigAb,
                    KuendigungsDatum = aboVertrag.KuendigungsDatum,
                    ProduktBezeichnung = aboVertrag.ProduktBezeichnung,
                    ProduktId = aboVertrag.ProduktId,
                    PreisInEuro = (aboVertrag.Tickets.Count > 0 ? aboVertrag.Tickets[0].PreisInEuroCent / 100m : null),
                    Payment = aboVertrag.Payment,
                    ZahlungsmittelGruppe = aboVertrag.ZahlungsmittelGruppe,
                    RestPreisInCent = aboVertrag.RestpreisInCent,
                });
            }

            return list;
        }
        
        [RelayCommand]
        private async Task ItemSelected(AboVertragAnzeige vertrag)
        {
            try
            {
                var minDatum = GetMinimumDatum(vertrag);
                // The minimum moves to the last day of its month, so a first-of-month result from
                // GetMinimumDatum becomes that month's final day.
                minDatum = new DateTime(minDatum.Year, minDatum.Month, DateTime.DaysInMonth(minDatum.Year, minDatum.Month));
                var maxDatum = DateTime.Now.AddMonths(5);
                // The maximum is five months from now, also moved to that month's last day.
                maxDatum = new DateTime(maxDatum.Year, maxDatum.Month, DateTime.DaysInMonth(maxDatum.Year, maxDatum.Month));
        
                var navigationParameter = new Dictionary<string, object?>
                {
                    ["AboVertragAnzeige"] = vertrag,
                    ["MinDatum"] = minDatum,
                    ["MaxDatum"] = maxDatum
                };
                // Navigation to the contract page starts 100 milliseconds after the selection.
                await Task.Delay(100);
                await Shell.Current.GoToAsync("AboVertragView", navigationParameter);
            }
            catch (Exception exception)
            {
                Log.Error("Fehler beim Anzeigen des Vertrags", exception);
            }
        }
        
        private DateTime GetMinimumDatum(AboVertragAnzeige vertrag)
        {
            // A contract that has not started yet returns its own start, which ItemSelected then
            // moves to the end of that month.
            if (vertrag.GueltigAb > DateTime.Now)
            {
                return vertrag.GueltigAb;
            }
            if (vertrag.AboTicket?.Vertragsnummer != null)
            {
                var minStornoDays = maasStammdatenRepository.
                    GetMindestKuendigungsdatumFromProduktId(vertrag.ProduktId);
                
                // With a repository value of 15, a selection on the 10th returns the first of the
                // current month, and one on the 20th returns the first of the next month. A value
                // of zero or less falls through to the next-month fallback.
                if (minStornoDays > 0) 
                {
                    return DateTime.Now.Day <= minStornoDays ? 
                        new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1) : 
                        new DateTime(DateTime.Now.AddMonths(1).Year, DateTime.Now.AddMonths(1).Month, 1);
                }
            }
            
            // This warning is also logged when the ticket has no Vertragsnummer, because that case
            // never asks the repository.
            LogExtensions.Warn(Log, "Stammdaten konnten nicht geladen werden, minimum Datum Next Month genommen.");
            var naechsterMonat = DateTime.Now.AddMonths(1);
            return new DateTime(naechsterMonat.Year, naechsterMonat.Month, 1);
        }
        
        [RelayCommand]
        private async Task RefreshVertraege()
        {
            IsRefreshing = true;
            // Clearing the flag first fires its change handler, so IsVerifiedAndHasNoVertragItems
            // turns false during the load. LoadVertraegeAsync sets the real value when it
            // finishes.
            HasNoAboVertragItems = false;
            await LoadVertraegeAsync(useBusyIndicator: true);
            IsRefreshing = false;
        }
        
        [RelayCommand]
        private async Task AnmeldenTapped()
        {
            var navigationParameter = new Dictionary<string, object?>
            {
                ["PreviousPage"] = nameof(AboVertragVerwaltungViewModel)
            };
            await Shell.Current.GoToAsync("login", navigationParameter);
        }

        /// <summary>
        /// With customer data loaded, the account counts as verified only when the numeric customer
        /// number is above zero. Without customer data, the account's string customer number must
        /// be non-empty. When there is no account, it is unverified in both cases.
        /// </summary>
        private void CheckForAccountVerification()
        {
            if (CurrentCustomerData != null)
            {
                IsCurrentAccountVerified = Account != null && CurrentCustomerData.Kundennummer > 0;
            }
            else
            {
                IsCurrentAccountVerified = Account != null && !Account.Kundennummer.IsNullOrEmpty();
            }
            
            // Each combined flag is true only when verification and its own item flag are both
            // true. After a successful load exactly one item flag is true, so for a verified
            // account exactly one combined flag holds.
            IsVerifiedAndHasNoVertragItems = IsCurrentAccountVerified && HasNoAboVertragItems;
            IsVerifiedAndHasVertragItems = IsCurrentAccountVerified && HasAboVertragItems;
        }

        /// <summary>
        /// The handlers recompute the combined flags. The guard is there because the new values
        /// are compared with the old ones.
        /// </summary>
        partial void OnHasAboVertragItemsChanged(bool oldValue, bool newValue)
        {
            if (oldValue != newValue)
            {
                CheckForAccountVerification();
            }
        }

        partial void OnHasNoAboVertragItemsChanged(bool oldValue, bool newValue)
        {
            if (oldValue != newValue)
            {
                CheckForAccountVerification();
            }
        }

        /// <summary>
        /// The nested call to CheckForAccountVerification assigns IsCurrentAccountVerified the same
        /// value again, so the change handler does not run a second time.
        /// </summary>
        partial void OnIsCurrentAccountVerifiedChanged(bool oldValue, bool newValue)
        {
            if (oldValue != newValue)
            {
                CheckForAccountVerification();
            }
        }
    }
