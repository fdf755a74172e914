using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.CustomControls.Popups.CustomAusloggenPopup;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Base;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Prinevik.Mobile.Module.Features.Profile
{
    /// <summary>
    /// Haupt-View-Model für die Profil-Übersicht.
    /// 
    /// Verantwortlich für:
    /// - Anzeige des aktuellen Accounts und Login-Status
    /// - Dynamische Generierung der Settings-Buttons anhand der verfügbaren Optionen
    /// - Navigation zu den einzelnen Optionen (Profil, Hilfe, Kontakt, etc.)
    /// - Logout, AGB/Datenschutz/Lizenzen
    /// - Reaktion auf Login/Logout via Messenger
    /// </summary>
    public partial class ProfileViewModel : BaseOptionsViewModel,
        IRecipient<CurrentAccountChangedMessage>,
        IRecipient<AccountVerifiedMessage>
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(ProfileViewModel));

        [ObservableProperty]
        private Account? currentAccount;

        [ObservableProperty]
        private bool isLoggedIn;

        [ObservableProperty]
        private string faqUrl;
        [ObservableProperty]
        private bool isFaqVisible;

        [ObservableProperty]
        private string kontaktUrl;
        [ObservableProperty]
        private bool isKontaktVisible;

        [ObservableProperty]
        bool isCurrentAccountVerified = true;

        private CustomerData? CurrentCustomerData;

        private readonly IDataProvider dataProvider;
        private readonly ICustomerService customerService;
        private readonly IAppConfig appConfig;

        /// <summary>
        /// Versionsnummer der Appl.
        /// </summary>
        public string VersionNummer { get; set; }

        public ICommand AusloggenCommand { get; }

        public ProfileViewModel(IAppConfig appConfig, IDataProvider dataProvider, ICustomerService customerService)
            : base()
        {
            Assert.NotNull(appConfig);
            Assert.NotNull(dataProvider);
            Assert.NotNull(customerService);

            this.dataProvider = dataProvider;
            this.customerService = customerService;
            this.appConfig = appConfig;

            // RegisterAll subscribes this instance to both message types it implements. The
            // messenger holds the recipient only weakly, so the subscription lives only as long as
            // the view model is otherwise referenced.
            WeakReferenceMessenger.Default.RegisterAll(this);


            // Versionsnummer setzen im Format "Version x.y.z"
            VersionNummer = "Version " + AppInfo.Current.VersionString;

            // This command is handed to the logout popup, which uses it to run HandleLogout once
            // the user confirms.
            AusloggenCommand = new Command(HandleLogout);
        }

        /// <summary>
        /// Überschreibt die Init-Methode, um nach Basis-Initialisierung
        /// die konfigurationsabhängigen Links zu setzen.
        /// </summary>
        public override async Task Init()
        {
            // Basis-Initialisierung aufrufen
            await base.Init();


            // Links aus der Konfiguration laden (FAQ, Kontakt)
            SetConfigSpecificLinks();
        }

        /// <summary>
        /// Lädt bei jedem Erscheinen der Seite den aktuellen Account.
        /// Ruft danach die Basis-Logik auf.
        /// </summary>
        public override async Task LoadOnAppearing()
        {
            // Every step that follows runs inside this try, so a failed read or a failed customer
            // lookup is only logged. In that case base.LoadOnAppearing is skipped for this
            // appearance.
            try
            {
                // Aktuellen Account aus dem Speicher lesen
                CurrentAccount = await dataProvider.GetStoredData<Account>();

                // Login-Status anhand des Vorhandenseins eines Accounts ableiten
                IsLoggedIn = CurrentAccount != null;

                // CurrentCustomerData is not cleared when no account is stored. Customer data from
                // an earlier account stays in the field and can still decide verification below.
                if (CurrentAccount != null)
                {
                    CurrentCustomerData = await customerService.GetCustomerData(CurrentAccount);
                }

                if(CurrentCustomerData != null)
                {
                    // When customer data is present, only a positive customer number counts as
                    // verified. A value of 0 or below marks the account as unverified.
                    IsCurrentAccountVerified = CurrentAccount != null && CurrentCustomerData.Kundennummer > 0;
                }
                else
                {
                    // Without customer data, the stored account's own customer number decides. A
                    // null or empty string counts as unverified.
                    IsCurrentAccountVerified = CurrentAccount != null && !string.IsNullOrEmpty(CurrentAccount.Kundennummer);
                }

                // Basis-Implementierung aufrufen
                await base.LoadOnAppearing();


            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Prüfen des Accounts", ex);
            }
        }

        /// <summary>
        /// Liefert alle registrierten Optionen für diese Kategorie.
        /// </summary>
        protected override IEnumerable<Type> GetOptions()
        {
            // Nutzung der zentralen Registry, um die für die Kategorie "Profile"
            // registrierten Optionen zu erhalten.
            return SettingsOptionRegistry.GetOptionsFor(OptionCategory.Profile);
        }

        /// <summary>
        /// Reaktion auf Änderung des aktuellen Accounts (Login/Logout).
        /// Mehrere Komponenten können auf diese Message reagieren (z.B. Login, Profile).
        /// </summary>
        public void Receive(CurrentAccountChangedMessage message)
        {
            // The incoming account is applied without reloading customer data. CurrentCustomerData
            // and IsCurrentAccountVerified keep their old values until the next LoadOnAppearing.
            CurrentAccount = message.Value;
            IsLoggedIn = CurrentAccount != null;

            // Settings are reset only on logout, which arrives as a null account. A login relies
            // on AccountVerifiedMessage or the next appearance to rebuild them.
            if (message.Value == null)
            {
                ResetSettings();
            }
        }

        /// <summary>
        /// Nach Überprüfung der Konto Daten nachinitialisieren
        /// </summary>
        public async void Receive(AccountVerifiedMessage message)
        {
           // This is async void because IRecipient requires a void Receive. An exception from
           // InitializeSettings is not caught here.
           await InitializeSettings();
        }

        /// <summary>
        /// Öffnet die Login-Seite.
        /// </summary>
        [RelayCommand]
        private async Task OpenLogin()
        {
            try
            {
                await Shell.Current.GoToAsync("login");
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Navigieren zum Login.", ex);
            }
        }

        /// <summary>
        /// Navigiert zur Profil-Detailseite und übergibt den aktuellen Account.
        /// </summary>
        [RelayCommand]
        private async Task OpenProfileDetails()
        {
            try
            {
                // CurrentAccount is passed as-is, with the null warning suppressed. When nobody is
                // logged in, the details page receives a null value under this key.
                var navigationParameter = new Dictionary<string, object>
                {
                    { "CurrentAccount", CurrentAccount! }
                };

                // The target route is the view's type name, so it depends on the view being
                // registered under exactly that name.
                await Shell.Current.GoToAsync(nameof(ProfileDetailsView), navigationParameter);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Navigieren zu den Profildetails.", ex);
            }
        }

        /// <summary>
        /// Zeigt den Logout-Dialog an.
        /// </summary>
        [RelayCommand]
        private async Task Logout()
        {
            // The popup does not log out by itself. It triggers AusloggenCommand, which leads to
            // HandleLogout.
            AusloggenPopup ausloggenPopup = new AusloggenPopup
            {
                LogoutCommand = AusloggenCommand
            };
            await Shell.Current.CurrentPage.ShowPopupAsync(ausloggenPopup);
        }

        /// <summary>
        /// Loggt den Benutzer aus und benachrichtigt andere Komponenten.
        /// </summary>
        private void HandleLogout()
        {
            try
            {
                // Lokalen Zustand bereinigen
                CurrentAccount = null;
                // The local state is cleared first, then the stored account is removed, and then
                // the others are notified. This view model also receives its own message and,
                // because the value is null, resets its settings.
                IsLoggedIn = false;

                // Auch im Datenspeicher entfernen
                dataProvider.RemoveStoredData<Account>();

                // Andere Teile der App über Account-Änderung informieren
                WeakReferenceMessenger.Default.Send(new CurrentAccountChangedMessage(null));
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Logout.", ex);
            }
        }

        /// <summary>
        /// Öffnet die URL für Datenschutz.
        /// </summary>
        [RelayCommand]
        private async Task OpenPrivacyPolicy()
        {
            await OpenUri("DatenschutzUrl");
        }

        /// <summary>
        /// Öffnet die URL für AGB.
        /// </summary>
        [RelayCommand]
        private async Task OpenTerms()
        {
            await OpenUri("AgbUrl");
        }

        /// <summary>
        /// Öffnet die URL für Impressum.
        /// </summary>
        [RelayCommand]
        private async Task OpenImprint()
        {
            await OpenUri("ImpressumUrl");
        }

        /// <summary>
        /// Öffnet die FAQ-URL aus der Konfiguration.
        /// </summary>
        [RelayCommand]
        private async Task OpenFaq()
        {
            await OpenUri("FaqUrl");
        }

        /// <summary>
        /// Öffnet die Kontakt-URL aus der Konfiguration.
        /// </summary>
        [RelayCommand]
        private async Task OpenKontakt()
        {
            await OpenUri("KontaktUrl");
        }

        /// <summary>
        /// Öffnet die Lizenz-Informationen (AboutInformationView).
        /// </summary>
        [RelayCommand]
        private async Task OpenLicense()
        {
            try
            {
                await Shell.Current.GoToAsync("AboutInformationView");
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen der Lizenzen", ex);
            }
        }

        /// <summary>
        /// Öffnet die Profil-Bearbeitungs-Seite.
        /// </summary>
        [RelayCommand]
        private async Task OpenEditProfile()
        {
            try
            {

                // IsBusy is set before the short delay so the busy state can show. The finally
                // block clears it whether navigation succeeded or failed.
                IsBusy = true;

                // Both values may be null. CurrentCustomerData can also still belong to an earlier
                // account.
                var navigationParameter = new Dictionary<string, object>
                {
                    { "CurrentAccount", CurrentAccount! },
                    { "CurrentCustomerData", CurrentCustomerData! }
                };

                // Kleiner Delay für Busy-State
                await Task.Delay(100);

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

        /// <summary>
        /// Hilfsmethode: öffnet eine URL aus der App-Konfiguration im Systembrowser.
        /// </summary>
        private async Task OpenUri(string key)
        {
            try
            {

                // When the key is missing, an empty string is passed. The Uri constructor throws
                // on it, and the catch below turns that into a log entry instead of opening a
                // browser.
                var uri = new Uri(appConfig.Get(key) ?? string.Empty);
                await Browser.OpenAsync(uri);
            }
            catch (Exception ex)
            {
                Log.Error($"Fehler beim Öffnen der URL für den Schlüssel {key}", ex);
            }
        }

        /// <summary>
        /// Setzt konfigurationsabhängige Link- und Sichtbarkeitswerte (FAQ, Kontakt).
        /// </summary>
        private void SetConfigSpecificLinks()
        {
            FaqUrl = appConfig.Get("FaqUrl") ?? string.Empty;
            // A missing key and an empty configured value both hide the FAQ entry.
            IsFaqVisible = FaqUrl != string.Empty;

            KontaktUrl = appConfig.Get("KontaktUrl") ?? string.Empty;
            // The contact entry is hidden by the same rule: it shows only when a non-empty URL is
            // configured.
            IsKontaktVisible = KontaktUrl != string.Empty;
        }
    }
}
