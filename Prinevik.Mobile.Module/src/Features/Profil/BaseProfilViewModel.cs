/*
 * Backs a profile screen that shows the stored account's display name and the app version. It
 * offers commands to log in and out, open the licence page and two config-provided web pages, and
 * share the app's database and log files. The messenger drives the name: a
 * CurrentAccountChangedMessage carrying an account reloads it. Logout clears the stored account,
 * then broadcasts a null-account message. SetAccountName, Logout, OpenLizenzen and OpenLink log
 * exceptions instead of rethrowing them.
 */
using Prinevik.Mobile.Base;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Briraria.Diagnostics;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Prinevik.Mobile.Module.Models;
using System;
using Prinevik.Mobile.Services;
using System.IO;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Messages;

namespace Prinevik.Mobile.Module.Features.Profil;

public partial class BaseProfilViewModel : ViewModelBase, IRecipient<CurrentAccountChangedMessage>, IProfilViewModel
{
	private readonly IAppConfig appConfig;
	private readonly IDataProvider dataProvider;
	private static readonly ILog Log = LogManager.GetLog(typeof(BaseProfilViewModel));

	/// <summary>
	/// Source of the generated Name property; it becomes an empty string when no account is stored,
	/// and keeps its old value if loading fails.
	/// </summary>
	[ObservableProperty]
	private string? name;

	/// <summary>
	/// Filled by derived view models such as MobileStoreProfilViewModel, which assign the menu
	/// entries in their Init.
	/// </summary>
	[ObservableProperty]
	private IList<ProfilItem> profilItems;

	public BaseProfilViewModel(IAppConfig appConfig, IDataProvider dataProvider)
	{
		Assert.NotNull(appConfig, nameof(appConfig));
		Assert.NotNull(dataProvider, nameof(dataProvider));

		this.appConfig = appConfig;
		this.dataProvider = dataProvider;
	}

	public string AppVersion => AppInfo.Current.VersionString;

	/// <summary>
	/// Reads the stored Account and publishes its DisplayName; any exception is logged and
	/// swallowed, so Receive and Init get a completed task even when loading fails.
	/// </summary>
	public async Task SetAccountName()
	{
		try
		{
			var account = await dataProvider.GetStoredData<Account>();
			Name = account?.DisplayName ?? string.Empty;
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Setzen des Account Name.", ex);
		}
	}

	/// <summary>
	/// A null value, such as the one Logout sends, is ignored, so the name is refreshed only when a
	/// message carries an account.
	/// </summary>
	public async void Receive(CurrentAccountChangedMessage message)
	{
		if (message?.Value is not null)
		{
			await SetAccountName();
		}
	}

	[RelayCommand]
	public async Task Logout()
	{
		try
		{
			IsBusy = true;

			// The account is removed before the broadcast, so recipients that read stored data in
			// response already find it gone.
			dataProvider.RemoveStoredData<Account>();

			var message = new CurrentAccountChangedMessage(null);
			WeakReferenceMessenger.Default.Send(message);

			// Only the exact string "true" selects the tickets route; any other value sends the
			// user to the login page.
			var hasLandingPage = appConfig.Get("HasLandingPageProduktueb") == "true";
			if (hasLandingPage)
			{
				await Shell.Current.GoToAsync($"///nav/tickets");
			}
			else
			{
				await Shell.Current.GoToAsync($"///login");
			}
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Logout.", ex);
		}
		finally
		{
			// Reset in finally so the busy flag clears even when removal or navigation throws.
			IsBusy = false;
		}
	}

	[RelayCommand]
	public async Task Login()
	{
		var navigationParameter = new Dictionary<string, object>
		{
			{ "PreviousPage", "AboOnlineProfilViewModel" }
		};
		await Shell.Current.GoToAsync($"///login", navigationParameter);
	}

	[RelayCommand]
	public async Task OpenLizenzen()
	{
		try
		{
			IsBusy = true;
			await Shell.Current.GoToAsync("AboutInformationView");
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Öffnen der Lizenzen.", ex);
		}
		finally
		{
			IsBusy = false;
		}
	}

	[RelayCommand]
	public async Task ExportDatabases()
	{
		var appData = FileSystem.Current.AppDataDirectory;
		// Only *.db3 files directly in the app data directory are shared; subfolders are not
		// searched.
		var dbFiles = Directory.EnumerateFiles(appData, "*.db3").Select(fileName => new ShareFile(fileName)).ToList();

		await Share.Default.RequestAsync(new ShareMultipleFilesRequest()
		{
			Title = "Export DB files",
			Files = dbFiles
		});
	}

	[RelayCommand]
	public async Task ExportLogs()
	{
		var appData = FileSystem.Current.AppDataDirectory;
		// Every file in the logs subfolder is shared, whatever its extension.
		var logFiles = Directory.EnumerateFiles(Path.Join(appData, "logs")).Select(fileName => new ShareFile(fileName)).ToList();

		await Share.Default.RequestAsync(new ShareMultipleFilesRequest()
		{
			Title = "Export log files",
			Files = logFiles
		});
	}

	[RelayCommand]
	public async Task OpenImpressum()
	{
		await OpenLink(appConfig.Get("ImpressumUrl"));
	}

	[RelayCommand]
	public async Task OpenDatenschutz()
	{
		await OpenLink(appConfig.Get("DatenschutzUrl"));
	}

	/// <summary>
	/// Used by the Impressum and Datenschutz commands; a failed browser launch is logged together
	/// with the link instead of propagating.
	/// </summary>
	public async Task OpenLink(string link)
	{
		try
		{
			await Browser.Default.OpenAsync(link);
		}
		catch (Exception ex)
		{
			Log.Error($"Fehler beim Öffnen der Website '{link}'.", ex);
		}
	}
}
