/*
 * Drives a profile screen whose menu depends on whether an account is stored. Init and
 * LoadOnAppearing both re-read the stored account into IsLoggedIn, load the account name when one
 * exists, and rebuild the menu from that flag. Only Init registers for account-change messages.
 * Menu commands navigate to subscription linking or login, or run account deletion. Deletion asks
 * the user to confirm, calls the deactivation service and logs out on success.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer.Domain;

namespace Prinevik.Mobile.Module.Features.Profil;

public partial class AboOnlineProfilViewModel : BaseProfilViewModel
{
    /// <summary>
    /// The generated IsLoggedIn property is true exactly when storage holds an Account, as set by
    /// SetLoggedInFlag. It selects which menu SetProfilItems builds.
    /// </summary>
    [ObservableProperty]
    public bool isLoggedIn;

    private readonly IAppConfig appConfig;
    private readonly IDataProvider dataProvider;

    private readonly AccountDeactivationService accountDeactivationService;

    private static readonly ILog Log = LogManager.GetLog(typeof(AboOnlineProfilViewModel));

    public AboOnlineProfilViewModel(IAppConfig appConfig, IDataProvider dataProvider, AccountDeactivationService accountDeactivationService) : base(appConfig, dataProvider)
    {
        Assert.NotNull(accountDeactivationService, nameof(accountDeactivationService));

        this.accountDeactivationService = accountDeactivationService;
        this.dataProvider = dataProvider;
    }

    public override async Task Init()
    {
        await SetLoggedInFlag();

        if (IsLoggedIn)
        {
            // Registration stays out of LoadOnAppearing, because WeakReferenceMessenger throws if
            // the same recipient registers again for the same message type.
            WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);

            await SetAccountName();
        }

        SetProfilItems();
    }

    public override async Task LoadOnAppearing()
    {
        await SetLoggedInFlag();

        if (IsLoggedIn)
        {
            await SetAccountName();
        }

        SetProfilItems();
    }

    [RelayCommand]
    private async Task DeactivateAccount()
    {
        // With no stored account the command does nothing. Otherwise the same stored object is
        // passed to the deactivation service.
        Prinevik.Mobile.Models.Account? account = await this.dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();

        if (account is not null)
        {
            var yesNoPopup = new YesNoPopupView(new YesNoPopupViewModel()
            {
                PopupTitel = "Account löschen?",
                Message = "Ihr Account wird gelöscht. Ein Zugriff auf Ihren Account und Ihre Tickets ist damit weder mit der App noch auf der Webseite möglich!"
            });

            var popupAnswer = await Shell.Current.CurrentPage.ShowPopupAsync(yesNoPopup);
            // Only a boxed true continues. A false answer, or a popup closed without a result,
            // yields no true and cancels the deletion.
            if (popupAnswer is bool result && result)
            {
                var accountDeleted = await this.accountDeactivationService.DeactivateAccount(account);

                // When the service reports failure, nothing is shown and the user stays logged in.
                if (accountDeleted)
                {
                    var popup = new PopupView(new PopupViewModel()
                    {
                        PopupTitel = "Account gelöscht",
                        Message = "Der Account wurde gelöscht, Sie werden ausgeloggt.",
                        ImageSource = "popup_done_symbol",
                        TitelColor = Color.FromArgb("009647"),
                    });
                    await Shell.Current.CurrentPage.ShowPopupAsync(popup);

                    // Logout runs only after the confirmation popup is closed, since the awaited
                    // ShowPopupAsync completes when the popup is dismissed.
                    await Logout();
                }
            }
        }
    }

    [RelayCommand]
    private async Task AboVerknuepfen()
    {
        await Shell.Current.GoToAsync("AboVerknuepfenView");
    }

    [RelayCommand]
    private async Task AnmeldenTapped()
    {
        // The login route receives this view model's name under the key PreviousPage.
        Dictionary<string, object> navigationParameter = new()
        {
            { "PreviousPage", nameof(AboOnlineProfilViewModel) },
        };
        await Shell.Current.GoToAsync("login", navigationParameter);
    }

    private async Task SetLoggedInFlag()
    {
        var storedAccount = await this.dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();

        if (storedAccount is not null)
        {
            IsLoggedIn = true;
        }
        else
        {
            IsLoggedIn = false;
        }
    }

    private void SetProfilItems()
    {
        // When logged in, the menu has six entries: subscription linking and account deletion come
        // before the shared entries, and it ends with Abmelden. When logged out, it has four
        // entries ending with Anmelden, which is bound to LoginCommand.
        if (IsLoggedIn)
        {
            ProfilItems =
            [
                new ProfilItem() { ItemString = "Abo verknüpfen", IconName = "add_abo_icon", OnClicked = AboVerknuepfenCommand },
                new ProfilItem() { ItemString = "Account löschen", IconName = "profil_exclamation_icon", OnClicked = DeactivateAccountCommand },
                new ProfilItem() { ItemString = "Impressum", IconName = "profil_info_icon", OnClicked = OpenImpressumCommand },
                new ProfilItem() { ItemString = "Datenschutz", IconName = "profil_encrypted_icon", OnClicked = OpenDatenschutzCommand },
                new ProfilItem() { ItemString = "Lizenzen", IconName = "profil_about_icon", OnClicked = OpenLizenzenCommand },
                new ProfilItem() { ItemString = "Abmelden", IconName = "profil_logout_icon", OnClicked = LogoutCommand },
            ];
        }
        else
        {
            ProfilItems =
            [
                new ProfilItem() { ItemString = "Impressum", IconName = "profil_info_icon", OnClicked = OpenImpressumCommand },
                new ProfilItem() { ItemString = "Datenschutz", IconName = "profil_encrypted_icon", OnClicked = OpenDatenschutzCommand },
                new ProfilItem() { ItemString = "Lizenzen", IconName = "profil_about_icon", OnClicked = OpenLizenzenCommand },
                new ProfilItem() { ItemString = "Anmelden", IconName = "profil_logout_icon", OnClicked = LoginCommand }
            ];
        }
    }
}
