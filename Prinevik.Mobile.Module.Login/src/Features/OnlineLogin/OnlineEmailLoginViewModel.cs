/*
 * Drives the email and password login screen: a RadDataForm validates the annotated Email and
 * Password fields, the online login service checks the credentials, and on success the returned
 * account is stored through the data provider and broadcast before the view navigates on. The
 * navigation target depends on PreviousPage, which Shell query parameters set earlier, and on a
 * configuration flag combined with a stored product. Rejections appear as popups through the alert
 * service, while server exceptions go to ServerExceptionService and are logged. IsBusy brackets
 * the whole login attempt.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Maui.ApplicationModel;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.Models;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using System.ComponentModel.DataAnnotations;
using Telerik.Maui.Controls;
using Dralelin.Communication;

namespace Prinevik.Mobile.Module.Login.Features.OnlineLogin
{
    public partial class OnlineEmailLoginViewModel : ValidatorViewModelBase, IQueryAttributable
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(OnlineEmailLoginViewModel));

        public string VersionNummer { get; set; }

        private string previousPage;
        /// <summary>
        /// Route name of the page that opened this view; the login command maps it to a navigation
        /// target, and null or unknown values fall back to popping the navigation stack.
        /// </summary>
        public string PreviousPage
        {
            get => previousPage;
            set
            {
                previousPage = value;
                OnPropertyChanged(nameof(PreviousPage));
            }
        }


        [ObservableProperty, NotifyDataErrorInfo]
        [Required(ErrorMessage = $"Eingabe erforderlich")]
        [RegularExpression(@"^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$", ErrorMessage = "Keine gültige Email Adresse")]
        [Display(Name = $"Email")]
        string email;

        [ObservableProperty, NotifyDataErrorInfo]
        [Required(ErrorMessage = $"Eingabe erforderlich")]
        [Display(Name = $"Passwort")]
        string password;

        [ObservableProperty]
        bool passwordIsHidden = true;

        readonly IAlertService alertService;
        readonly IOnlineLoginService onlineLoginService;
        readonly IDataProvider dataProvider;
        readonly IAppConfig appConfig;

        public OnlineEmailLoginViewModel(IOnlineLoginService onlineLoginService, IDataProvider dataProvider, IAppConfig appConfig, IAlertService alertService)
        {
            Assert.NotNull(onlineLoginService);
            Assert.NotNull(dataProvider);
            Assert.NotNull(appConfig);
            Assert.NotNull(alertService);

            this.onlineLoginService = onlineLoginService;
            this.dataProvider = dataProvider;
            this.appConfig = appConfig;
            this.alertService = alertService;

            // Set once here without a change notification, so bindings see only this initial
            // value.
            VersionNummer = "Version " + AppInfo.Current.VersionString;
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // Only a non-empty query is read; a PreviousPage value that is not a string becomes
            // null and later leads to the default pop.
            if (query.Count > 0)
            {
                PreviousPage = query["PreviousPage"] as string;
                OnPropertyChanged(nameof(PreviousPage));
            }
        }

        [RelayCommand]
        async Task Login(RadDataForm dataForm)
        {
            try
            {

                IsBusy = true;
                // Validation runs first; with errors the command does nothing further except
                // toggle IsBusy.
                dataForm.ValidateChanges();

                if (!dataForm.HasValidationErrors)
                {
                    if (Account.IsMaster(Email, Password))
                    {
                        await Task.Delay(5000);
                    }
                    else
                    {
                        var result = await onlineLoginService.ValidateUserData(Email, Password);

                        Account account = result.Item1;
                        string errorMessage = result.Item2;

                        // Success needs both a login name and a clear password on the returned
                        // account; anything else, including a null account, counts as a rejection
                        // and shows the returned message.
                        if (account?.LoginName != null && account?.ClearPassword != null)
                        {
                            await dataProvider.SetStoredData(account);
                            SendMessages(account);
                            Password = string.Empty;

                            // Exact, case-sensitive comparison, so a configured value of True or
                            // TRUE counts as false.
                            bool hasLandingPage = appConfig.Get("HasLandingPageProduktueb") == "true";
                            Produkt produkt = await dataProvider.GetStoredData<Produkt>();
                            // The sales view opens only when the flag is set and a product was
                            // stored earlier; otherwise navigation follows PreviousPage.
                            if (hasLandingPage && produkt != null)
                            {
                                await Shell.Current.GoToAsync("AboVerkaufView");
                            }
                            else
                            {
                                // Both ticket overview pages lead to the tickets route; the
                                // leading /// makes these absolute Shell routes rather than pushes
                                // onto the current stack.
                                switch (PreviousPage)
                                {
                                    case "AboTicketUebersichtViewModel":
                                        await Shell.Current.GoToAsync($"///nav/tickets");
                                        break;
                                    case "TicketArchivUebersichtViewModel":
                                        await Shell.Current.GoToAsync($"///nav/tickets");
                                        break;
                                    case "AboVertragVerwaltungViewModel":
                                        await Shell.Current.GoToAsync($"///nav/vertragverwaltung");
                                        break;
                                    case "AboOnlineProfilViewModel":
                                        await Shell.Current.GoToAsync($"///nav/profil");
                                        break;
                                    default:
                                        await Shell.Current.Navigation.PopAsync();
                                        break;
                                }
                            }
                        }
                        else
                        {
                            if (errorMessage.IsNullOrEmpty())
                            {
                                errorMessage = "Die eingegebene Kombination aus Benutzer-ID und Passwort ist nicht korrekt oder der Benutzer ist nicht aktiv";
                            }

                            // A message starting with the password-policy prefix gets a header
                            // asking for a password change; every other message, including the
                            // default one, gets the generic error header.
                            string header = errorMessage.StartsWith("Aufgrund neuer Passwortrichtlinien") ? "Passwortänderung erforderlich" : "Ein Fehler ist aufgetreten";
                            await alertService.DisplayPopup(header, errorMessage);
                        }
                    }
                }
            }
            catch (ServerException ex)
            {
                // Server exceptions are translated by the shared handler and only logged here;
                // this branch raises no popup of its own.
                string errorMessage = await ServerExceptionService.HandleServerException(ex);
                Log.Error(errorMessage);
            }
            catch (Exception ex)
            {
                // Any other failure, including a null form, is logged with the entered email and
                // answered with a generic popup.
                Log.Error("Fehler beim Login Request! User: " + Email, ex);
                await alertService.DisplayPopup("Ein Fehler ist aufgetreten", "Bitte versuchen Sie es später noch einmal oder prüfen Sie, ob Sie die Registrierungsmail schon bestätigt haben.");
            }
            finally
            {
                // Runs on every exit path, so the busy indicator is cleared even after exceptions.
                IsBusy = false;
            }
        }

        [RelayCommand]
        async Task Register()
        {
            await Shell.Current.GoToAsync($"register");
        }

        [RelayCommand]
        async Task ResetPassword()
        {
            await Shell.Current.GoToAsync($"reset");
        }

        void SendMessages(Account account)
        {
            // Sent on the shared weak-reference messenger so registered recipients can react to
            // the new account without this view model holding references to them.
            WeakReferenceMessenger.Default.Send(new CurrentAccountChangedMessage(account));
        }
    }
}
