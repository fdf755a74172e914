/*
 * Builds the list of setting options a view model shows and runs an option's action when it is
 * tapped. Subclasses supply option types through GetOptions. Init loads the stored account and
 * creates one instance of each type. It keeps only the options whose availability, login and
 * verification flags fit that account, and only then creates the click command. Clicks pass
 * through a busy guard, so one action runs at a time. Errors while creating options or running
 * actions are logged, not thrown.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Base
{
	public partial class BaseOptionsViewModel : ValidatorViewModelBase
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(BaseOptionsViewModel));

		/// <summary>
		/// The toolkit generates a SettingOptions property from this field that raises change
		/// notifications; LoadSettingsAsync assigns a new collection through it.
		/// </summary>
		[ObservableProperty]
		private ObservableCollection<ISettingOption> settingOptions;

		private readonly IDataProvider dataProvider;

		public RelayCommand<ISettingOption> OnSettingOptionClickedCommand { get; private set; }

		protected BaseOptionsViewModel()
		{
			settingOptions = [];

			// Services come from the first window's page handler, so constructing this needs an
			// application with a window whose page already has a handler.
			IDataProvider dataProvider = Application.Current
				?.Windows[0]?.Page?.Handler?.MauiContext?.Services?.GetService<IDataProvider>();

			Assert.NotNull(dataProvider, nameof(dataProvider));

			this.dataProvider = dataProvider;
		}

		public override async Task Init()
		{
			await InitializeSettings();
		}

		protected async Task InitializeSettings()
		{
			await LoadSettingsAsync();

			// The command is created after the first load, so until InitializeSettings has run the
			// command property is null.
			OnSettingOptionClickedCommand = new RelayCommand<ISettingOption>(async settingOption => await OnSettingOptionClicked(settingOption));
		}

		protected void ResetSettings()
		{
			SettingOptions.Clear();
		}

		private async Task LoadSettingsAsync()
		{
			SettingOptions.Clear();

			var account = await LoadAccountAsync();
			var isLoggedIn = account != null;
			// Verified means logged in with a Kundennummer for which IsNullOrEmpty is false; an
			// account with an empty Kundennummer counts as logged in but unverified.
			var isAccountVerified = account != null && !account.Kundennummer.IsNullOrEmpty();

			var settingsList = new System.Collections.Generic.List<ISettingOption>();

			foreach (var optionType in GetOptions())
			{
				try
				{
					// This needs a public parameterless constructor. A type without one throws, is
					// logged below and skipped, and the loop goes on. Types that are not
					// ISettingOption are dropped silently.
					var instance = Activator.CreateInstance(optionType);

					if (instance is ISettingOption settingOption)
					{
						// For example, with no stored account an option with IsLoginRequired true
						// is left out even when IsAvailable is true.
						if (settingOption.IsAvailable
						    && (!settingOption.IsLoginRequired || isLoggedIn)
						    && (!settingOption.IsAccountVerificationRequired || isAccountVerified))
						{
							settingsList.Add(settingOption);
						}
					}
				}
				catch (Exception ex)
				{
					Log.Error("Fehler beim Laden der Optionen", ex);
				}
			}

			// The finished list replaces the collection on the main thread and keeps the order
			// given by GetOptions.
			await MainThread.InvokeOnMainThreadAsync(() => SettingOptions = new ObservableCollection<ISettingOption>(settingsList));
		}

		protected virtual System.Collections.Generic.IEnumerable<Type> GetOptions()
		{
			return Enumerable.Empty<Type>();
		}

		private async Task OnSettingOptionClicked(ISettingOption settingOption)
		{
			// Ignoring clicks while IsBusy keeps a second action from starting before the first
			// ends; the finally block always clears the flag again.
			if (settingOption == null || IsBusy)
			{
				return;
			}

			try
			{
				IsBusy = true;
				await settingOption.ExecuteActionAsync();
			}
			catch (Exception ex)
			{
				Log.Error("Fehler beim Ausführen der Option", ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private async Task<Prinevik.Mobile.Models.Account> LoadAccountAsync()
		{
			return await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();
		}
	}
}
