/*
 * Extends the profile view model with an account-deletion entry and builds the profile menu. Init
 * subscribes this instance to account-change messages, which routes them to the inherited Receive.
 * It then fills the menu with five entries wired to generated commands and loads the account name.
 * Deletion runs as a chain: a yes/no popup, a call to AccountDeactivationService, a success popup,
 * and finally the inherited Logout, which clears the stored account and navigates away.
 */
using Prinevik.Mobile.Base;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using System.Collections.Generic;
using System;
using Prinevik.Mobile.Module.Services;
using System.Threading.Tasks;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using CustomPopup = Prinevik.Mobile.CustomControls.Popups.CustomPopup;

namespace Prinevik.Mobile.Module.Features.Profil;

public partial class MobileStoreProfilViewModel : BaseProfilViewModel
{
	/// <summary>
	/// Own copies of the dependencies are kept because the base class holds its fields privately.
	/// </summary>
	private readonly IAppConfig appConfig;
	private readonly IDataProvider dataProvider;
	private readonly AccountDeactivationService accountDeactivationService;

	public MobileStoreProfilViewModel(IAppConfig appConfig, IDataProvider dataProvider, AccountDeactivationService accountDeactivationService) : base(appConfig, dataProvider)
	{
		Assert.NotNull(accountDeactivationService, nameof(accountDeactivationService));

		this.appConfig = appConfig;
		this.dataProvider = dataProvider;
		this.accountDeactivationService = accountDeactivationService;
	}

	public override async Task Init()
	{
		// In die Nachrichtenliste eintragen, damit Ich über den Login und Logout informiert werde
		WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);

		// Each OnClicked is a command generated by RelayCommand from a method here or in the base
		// class, for example DeactivateAccountCommand from DeactivateAccount.
		ProfilItems = new List<ProfilItem>()
		{
			new ProfilItem(){ ItemString = "Account löschen", IconName = "profil_exclamation_icon" , OnClicked = DeactivateAccountCommand},
			new ProfilItem(){ ItemString = "Impressum", IconName = "profil_info_icon" , OnClicked = OpenImpressumCommand},
			new ProfilItem(){ ItemString = "Datenschutz", IconName = "profil_encrypted_icon" , OnClicked = OpenDatenschutzCommand},
			new ProfilItem(){ ItemString = "Lizenzen", IconName = "profil_about_icon" , OnClicked = OpenLizenzenCommand},
			new ProfilItem(){ ItemString = "Abmelden", IconName = "profil_logout_icon" , OnClicked = LogoutCommand},
			};


		await SetAccountName();
	}

	[RelayCommand]
	private async Task DeactivateAccount()
	{
		bool result = false;

		// Without a stored account the command ends here and no popup is shown.
		var account = await dataProvider.GetStoredData<Account>();
		if (account is not null)
		{
			var yesNoPopup = new YesNoPopupView(new YesNoPopupViewModel
			{
				PopupTitel = "Account löschen?",
				Message = $"Ihr Account wird gelöscht. Ein Zugriff auf Ihren Account und Ihre Tickets ist damit weder mit der App noch auf der Webseite möglich!"
			});
			// The popup answer arrives as an object; anything that isn't a bool ends the flow
			// without deleting.
			var popupAnswer = await Shell.Current.CurrentPage.ShowPopupAsync(yesNoPopup);

			if (popupAnswer is bool)
			{
				result = (bool)popupAnswer;

				if (result)
				{
					// Only a true result from the service continues; on false the user sees no
					// further popup and stays logged in.
					var accountDeleted = await accountDeactivationService.DeactivateAccount(account);

					if (accountDeleted)
					{
						var popup = new CustomPopup.PopupView(new CustomPopup.PopupViewModel
						{
							PopupTitel = "Account gelöscht",
							Message = $"Der Account wurde gelöscht, Sie werden ausgeloggt.",
							ImageSource = "popup_done_symbol",
							TitelColor = Color.FromArgb("009647"),
						});

						// Awaited so that logout and navigation start only after the success popup
						// is closed.
						await Shell.Current.CurrentPage.ShowPopupAsync(popup);

						// Reuses the base logout, which removes the stored account, broadcasts the
						// null-account message and navigates to tickets or login according to
						// configuration.
						await Logout();
					}
				}
			}
		}
	}
}
