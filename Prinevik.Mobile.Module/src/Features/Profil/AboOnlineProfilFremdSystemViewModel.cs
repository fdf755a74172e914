/*
 * Builds the profile screen for an account managed by another system: Init subscribes this view
 * model to account-change messages, fills the menu with legal pages and logout, and then loads the
 * displayed account name through the base class.
 */
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer.Domain;

namespace Prinevik.Mobile.Module.Features.Profil;

public class AboOnlineProfilFremdSystemViewModel : BaseProfilViewModel
{
    private readonly IAppConfig appConfig;
    private readonly IDataProvider dataProvider;

    private static readonly ILog Log = LogManager.GetLog(typeof(AboOnlineProfilFremdSystemViewModel));

    public AboOnlineProfilFremdSystemViewModel(IAppConfig appConfig, IDataProvider dataProvider) : base(appConfig, dataProvider)
    {
    }

    public override async Task Init()
    {
        WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);

        // The menu has no subscription-linking or account-deletion entry. Every OnClicked binds a
        // command inherited from the base class, since this class declares none.
        ProfilItems =
        [
            new ProfilItem() { ItemString = "Impressum", IconName = "profil_info_icon", OnClicked = OpenImpressumCommand },
            new ProfilItem() { ItemString = "Datenschutz", IconName = "profil_encrypted_icon", OnClicked = OpenDatenschutzCommand },
            new ProfilItem() { ItemString = "Lizenzen", IconName = "profil_about_icon", OnClicked = OpenLizenzenCommand },
            new ProfilItem() { ItemString = "Abmelden", IconName = "profil_logout_icon", OnClicked = LogoutCommand },
        ];

        await SetAccountName();
    }
}
