/*
 * View model for selling a subscription ticket for one product. ApplyQueryAttributes receives the
 * product, Init then loads its offer data, the salutations, the payment mode and the selectable
 * start months, and LoadOnAppearing loads the account and customer data behind AccountStatus.
 * OpenCheckout checks the holder data and any voucher, builds an AboCheckoutItem from the product
 * and either the customer data or the form fields, and navigates to the checkout view with it. The
 * voucher result, customer data and offer data live in private fields that these steps fill and
 * later read.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Module.Features.Profile;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Customer.Helpers;
using Prinevik.Mobile.Services.ProduktAngebot;
using Prinevik.Mobile.Services.ProduktAngebot.Domain;
using Prinevik.Mobile.Services.Repositories;
using Prinevik.Models;
using Telerik.Maui.Controls;
using OrderWindow = Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.AboOnlineAppEinstellung;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf;

public partial class AboTicketVerkaufViewModel : ValidatorViewModelBase, IQueryAttributable
{
	#region Fields

	private static readonly ILog Log = LogManager.GetLog(typeof(AboTicketVerkaufViewModel));
	private readonly IMaasStammdatenRepository maasStammdatenRepository;
	private readonly IDataProvider dataProvider;
	private readonly ICustomerService customerService;
	private readonly IAlertService alertService;
	private readonly IProduktAngebotService produktAngebotService;
	private readonly IAboStammdatenService aboStammdatenService;

	#endregion Fields

	#region Constructor

	public AboTicketVerkaufViewModel(IMaasStammdatenRepository maasStammdatenRepository, IDataProvider dataProvider, ICustomerService customerService, IAlertService alertService, IProduktAngebotService produktAngebotService, IAboStammdatenService aboStammdatenService)
	{
		Assert.NotNull(maasStammdatenRepository, nameof(maasStammdatenRepository));
		Assert.NotNull(dataProvider, nameof(dataProvider));
		Assert.NotNull(customerService, nameof(customerService));
		Assert.NotNull(alertService, nameof(alertService));
		Assert.NotNull(produktAngebotService, nameof(produktAngebotService));

		this.maasStammdatenRepository = maasStammdatenRepository;
		this.dataProvider = dataProvider;
		this.customerService = customerService;
		this.alertService = alertService;
		this.produktAngebotService = produktAngebotService;
		this.aboStammdatenService = aboStammdatenService;
	}

	#endregion Constructor

	#region Properties 

	/// <summary>
	/// Set only from the navigation query; CreateCheckoutItem reads its price, VAT and ids without
	/// a null check.
	/// </summary>
	[ObservableProperty]
	private Produkt selectedProduct;

	/// <summary>
	/// Defaults to the logged-in customer; when false, the salutation, name and birth date fields
	/// below supply the holder instead.
	/// </summary>
	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(TicketStatusText))]
	private bool isTicketForMe = true;

	public string TicketStatusText => IsTicketForMe ? "Ticket ist für mich" : "Ticket ist für eine andere Person";

	[ObservableProperty]
	private Account currentAccount;

	[ObservableProperty]
	private AccountStatus accountStatus;

	/// <summary>
	/// Holds boxed DateTime values, each the first day of a month, so the picker popup can cast
	/// them back.
	/// </summary>
	[ObservableProperty]
	private ObservableCollection<object> gueltigAbListe;

	[ObservableProperty]
	private DateTime selectedGueltigAb;

	[ObservableProperty]
	private bool isPaymentProcessPSP;

	[ObservableProperty]
	private string gutscheincode;

	[ObservableProperty]
	private bool isGutscheincodeVisible;

	[ObservableProperty]
	private ObservableCollection<Anrede> salutation;

	[ObservableProperty]
	private Anrede selectedSalutation;

	/// <summary>
	/// These Required rules are checked through the data form in OpenCheckout, and only when PSP
	/// payment is active and the ticket is for another person.
	/// </summary>
	[ObservableProperty]
	[Required(ErrorMessage = "Vorname ist erforderlich")]
	private string vorname;

	[ObservableProperty]
	[Required(ErrorMessage = "Nachname ist erforderlich")]
	private string nachname;

	[ObservableProperty]
	[Required(ErrorMessage = "Geburtsdatum ist erforderlich")]
	private DateTime? geburtsdatum;

	[ObservableProperty]
	private bool isSaluationErrorVisible;

	[ObservableProperty]
	private bool isAbweichenderUserMoeglich;

	/// <summary>
	/// Result of the last server check; it outlives a checkout attempt, so OpenCheckout forwards it
	/// only while a code is still entered.
	/// </summary>
	private GutscheinResponse gutscheinResponse;

	/// <summary>
	/// Filled by LoadAccountData; supplies the holder's address in every case and the personal data
	/// when the ticket is for the account owner.
	/// </summary>
	private CustomerData currentCustomerData;

	/// <summary>
	/// Set by Init from the product id; OpenCheckout asserts it before building the item.
	/// </summary>
	private AboProduktDaten aboProduktDaten;

	#endregion Properties

	#region Commands

	[RelayCommand]
	private async Task OpenAccountDetailsPopup()
	{
		try
		{
			// The null-coalescing fallbacks let the popup open with empty fields before account or
			// customer data have loaded.
			var accountDetailsPopup = new ProfileDetailsPopup
			{
				TitleText = "Gültig für",
				Name = CurrentAccount?.FullName ?? string.Empty,
				Email = CurrentAccount?.LoginName ?? string.Empty,
				Address = currentCustomerData?.Address ?? string.Empty,
				BirthDate = currentCustomerData?.BirthDate,
				MobileNumber = currentCustomerData?.MobileNumber ?? string.Empty,
			};

			await Shell.Current.CurrentPage.ShowPopupAsync<ProfileDetailsPopup>(accountDetailsPopup);
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Öffnen des Profile Detail Popups ", ex);
		}
	}

	[RelayCommand]
	private async Task OpenGueltigAbPopup()
	{
		try
		{
			// The chosen value is cast straight to DateTime, which holds because
			// SetOrderWindowForProduct fills the list only with DateTime values.
			var gueltigAbPopup = new CustomListValuePicker
			{
				TitleLabelText = "Gültig ab",
				SelectionList = GueltigAbListe,
				SelectedValue = SelectedGueltigAb,
				ChosenValueCommand = new Command((object selectedValue) => SelectedGueltigAb = (DateTime)selectedValue),
			};

			await Shell.Current.CurrentPage.ShowPopupAsync<CustomListValuePicker>(gueltigAbPopup);
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Öffnen des Gültig ab Popups", ex);
		}
	}

	[RelayCommand]
	private async Task OpenEditProfile()
	{
		try
		{
			IsBusy = true;

			var navigationParameter = new ShellNavigationQueryParameters
			{
				{ "CurrentAccount", CurrentAccount },
				{ "CurrentCustomerData", currentCustomerData },
			};

			await Shell.Current.GoToAsync("EditProfileView", navigationParameter);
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

			await Shell.Current.GoToAsync("login");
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

	[RelayCommand]
	private async Task OpenCheckout(RadDataForm dataForm)
	{
		try
		{
			Assert.NotNull(CurrentAccount, nameof(CurrentAccount));
			Assert.NotNull(aboProduktDaten, nameof(aboProduktDaten));

			IsBusy = true;

			// The birth date is tested again after form validation, and a missing salutation shows
			// its own error flag and blocks checkout. Each return still passes through finally,
			// which resets IsBusy.
			if (IsPaymentProcessPSP && !IsTicketForMe)
			{
				dataForm.ValidateChanges();

				IsSaluationErrorVisible = SelectedSalutation is null;
				if (dataForm.HasValidationErrors || Geburtsdatum is null || IsSaluationErrorVisible)
				{
					return;
				}
			}

			// Gutschein Verifikation (nur wenn Eingabefeld sichtbar)
			if (!ValidateGutschein())
			{
				await alertService.DisplayPopup("Gutscheincode erforderlich", "Bitte geben Sie einen Gutscheincode ein.");
				return;
			}

			// An empty code skips the server check entirely; a non-empty one must come back as
			// Verfuegbar, otherwise the server's message or a generic one is shown and checkout
			// stops.
			if (!Gutscheincode.IsNullOrEmpty())
			{
				var gutschein = new Gutschein
				{
					Code = Gutscheincode,
					AngebotId = aboProduktDaten.AboProduktAngebotId
				};

				gutscheinResponse = await produktAngebotService.ValidateGutscheincode(gutschein, CurrentAccount);

				if (gutscheinResponse.Result != GutscheinCheckResult.Verfuegbar)
				{
					await alertService.DisplayPopup("Fehler", gutscheinResponse.ErrorMessage ?? "Es ist ein Fehler mit dem Gutschein aufgetreten.");
					return;
				}
			}

			var item = CreateCheckoutItem();

			var navigationParameter = new ShellNavigationQueryParameters
			{
				{ "AboCheckoutItem", item },
				{ "GueltigAbListe", GueltigAbListe },
				{ "SelectedGueltigAb", SelectedGueltigAb },
			};

			// Requiring a current code as well keeps a stale response from an earlier attempt out
			// of the checkout when the code field has since been cleared.
			if (gutscheinResponse is not null && !Gutscheincode.IsNullOrEmpty())
			{
				navigationParameter.Add("GutscheinResponse", gutscheinResponse);
				navigationParameter.Add("Gutscheincode", Gutscheincode);
			}

			await Shell.Current.GoToAsync(nameof(AboCheckout.AboCheckoutView), navigationParameter);
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Navigieren zum Checkout.", ex);
		}
		finally
		{
			IsBusy = false;
		}
	}

	#endregion Commands

	#region Methods

	private AboCheckoutItem CreateCheckoutItem()
	{
		Assert.NotNull(aboProduktDaten, nameof(aboProduktDaten));

		// Dividing by a decimal keeps the cents, e.g. 5800 becomes 58.00 rather than an integer
		// quotient.
		decimal preis = SelectedProduct.PreisInCent / (decimal)100;
		decimal mwst = SelectedProduct.MwstProzent / (decimal)100;
		// Gross price to contained VAT, rounded up to the cent: 58.00 at 19 % gives 58 / 1.19 ×
		// 0.19 = 9.2605, ×100 = 926.05, ceiling 927, so 9.27 and PreisMwstInCent 927.
		decimal mwstBetrag = Math.Ceiling((preis / (decimal.One + mwst)) * mwst * 100) / 100;

		var item = new AboCheckoutItem
		{
			AboKunde = new WarenkorbPerson
			{
				IsTicketForMe = IsTicketForMe,
				AndredId = IsTicketForMe ? null : SelectedSalutation?.Id,
				Vorname = IsTicketForMe ? currentCustomerData?.FirstName ?? string.Empty : Vorname,
				Nachname = IsTicketForMe ? currentCustomerData?.LastName ?? string.Empty : Nachname,
				Geburtsdatum = IsTicketForMe ? currentCustomerData?.BirthDate ?? default : Geburtsdatum ?? default,
				Geschlecht = IsTicketForMe ? currentCustomerData?.Gender ?? default : CustomerHelper.GetCustomerGenderFromLetter(SelectedSalutation?.Geschlecht ?? string.Empty),
				Strasse = currentCustomerData?.Street ?? string.Empty,
				Hausnummer = currentCustomerData?.HouseNumber ?? string.Empty,
				HausnummerZusatz = currentCustomerData?.HouseNumberAddition ?? string.Empty,
				Postleitzahl = currentCustomerData?.ZipCode ?? string.Empty,
				Ort = currentCustomerData?.City ?? string.Empty,
				LandId = currentCustomerData?.Country ?? string.Empty,
			},
			ProduktBezeichnung = SelectedProduct.Bezeichnung,
			PreisInCent = SelectedProduct.PreisInCent,
			TarifVersionId = SelectedProduct.VersionId,
			TarifTyp = SelectedProduct.TarifartId,
			ProduktId = SelectedProduct.Id,
			PreisMwstId = SelectedProduct.MwstId,
			PreisMwstInCent = (int)Math.Round(mwstBetrag * 100, 2)
		};

		// An offer id of -1 leaves AboProduktAngebotId unset on the item.
		if (aboProduktDaten.AboProduktAngebotId != -1)
		{
			item.AboProduktAngebotId = (uint)aboProduktDaten.AboProduktAngebotId;
		}

		return item;
	}

	void SetOrderWindowForProduct(OrderWindow orderWindowForProduct)
	{
		// A start in the current month is allowed only strictly before the cutoff day, and then
		// one extra month is offered. E.g. cutoff 15 and two months ahead: on the 10th the list
		// has this month and the next two; on the 15th or later it has the next two months.
		var boAktuellerTag = DateTime.Today.Day < orderWindowForProduct.BestellenBisMonatstag;
		var mindestgueltigkeitInMonaten = boAktuellerTag ? 1 + orderWindowForProduct.BestellungMaxMonateImVoraus : orderWindowForProduct.BestellungMaxMonateImVoraus;
		var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

		if (!boAktuellerTag)
		{
			start = start.AddMonths(1);
		}

		GueltigAbListe = new ObservableCollection<object>();

		for (var i = 0; i < mindestgueltigkeitInMonaten; i++)
		{
			GueltigAbListe.Add(start.AddMonths(i));
		}

		// The first, earliest month is preselected.
		SelectedGueltigAb = (DateTime)GueltigAbListe[0];
	}

	private async Task LoadAccountData()
	{
		try
		{
			// The stored account is read only when none is set yet, and customer data is fetched
			// only while it is missing.
			CurrentAccount ??= await dataProvider.GetStoredData<Account>();
			if (CurrentAccount is not null)
			{
				if (CurrentAccount.Kundennummer.IsNullOrEmpty() || currentCustomerData is null)
				{
					currentCustomerData ??= await customerService.GetCustomerData(CurrentAccount);
					// A customer number missing on the account is copied from the customer data
					// and written back to storage, so later loads skip this step.
					if (currentCustomerData is not null && CurrentAccount.Kundennummer.IsNullOrEmpty())
					{
						CurrentAccount.Kundennummer = currentCustomerData.Kundennummer.ToString();
						await dataProvider.SetStoredData<Account>(CurrentAccount);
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
			// Runs even after an error: no account means NotLoggedIn, an account without customer
			// number LoggedInAndNotVerified, otherwise LoggedInAndVerified.
			AccountStatus = CurrentAccount == null ? AccountStatus.NotLoggedIn : CurrentAccount.Kundennummer.IsNullOrEmpty() ? AccountStatus.LoggedInAndNotVerified : AccountStatus.LoggedInAndVerified;
		}
	}

	/// <summary>
	/// Fails only when the voucher field is shown and left empty.
	/// </summary>
	private bool ValidateGutschein() => !IsGutscheincodeVisible || !Gutscheincode.IsNullOrEmpty();

	/// <summary>
	/// Picking a salutation clears its error flag; setting it back to null shows the error again.
	/// </summary>
	partial void OnSelectedSalutationChanged(Anrede value) => IsSaluationErrorVisible = value == null;

	public void ApplyQueryAttributes(IDictionary<string, object> query)
	{
		// The query must contain the key "SelectedProduct"; the explicit notification is raised
		// even if the same product instance is passed again.
		SelectedProduct = (Produkt)query[nameof(SelectedProduct)];
		OnPropertyChanged(nameof(SelectedProduct));
	}

	/// <summary>
	/// Runs once, after ApplyQueryAttributes set the product: its offer, the salutations, the payment process of the
	/// "AboVerkauf" config and the months that can be ordered from the server's order window.
	/// </summary>
	public override async Task Init()
	{
		try
		{
			aboProduktDaten = maasStammdatenRepository.GetAboProduktDatenFromProduct(SelectedProduct.Id);
			Salutation = new ObservableCollection<Anrede>(maasStammdatenRepository.GetAnreden());
			// A missing config or one of another type yields false, so the holder-data checks in
			// OpenCheckout are skipped.
			IsPaymentProcessPSP = (ModulConfigService.GetFeatureConfig("AboVerkauf") as AboModuleFeatureConfig)?.PaymentProcess is PaymentProcess.PSP;
			SetOrderWindowForProduct((await aboStammdatenService.GetStammdaten()).Einstellungen);
			await base.Init();
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Laden der Produktdaten", ex);
		}
	}

	public override async Task LoadOnAppearing()
	{
		try
		{
			// LoadAccountData logs its own errors, so this catch covers little; finally always
			// clears IsBusy after the page appears.
			await LoadAccountData();
		}
		catch (Exception ex)
		{
			Log.Error("Fehler beim Laden der Kundendaten", ex);
		}
		finally
		{
			IsBusy = false;
		}
	}
	#endregion
}
