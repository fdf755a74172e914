/*
 * Backs a form for editing the customer master data that belongs to an account. Shell navigation
 * first passes the account and, optionally, existing customer data through ApplyQueryAttributes.
 * Init then loads the country, salutation and title lookups and prefills the fields through
 * LoadCustomerData, which reads both passed values, so navigation must come before Init. EditData
 * checks the form, builds a CustomerData from the fields and saves it. For an account without a
 * customer number, it then updates and broadcasts the account before navigating back.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Repositories;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Features.Profile;

/// <summary>
/// ViewModel zur Verwaltung der Kundenstammdaten
/// </summary>
/// <seealso cref="ValidatorViewModelBase" />
public partial class EditProfileViewModel : ValidatorViewModelBase, IQueryAttributable
{
    private static readonly ILog Log = LogManager.GetLog(typeof(EditProfileViewModel));

    [ObservableProperty]
    private Account currentAccount;

    /// <summary>
    /// Raises a change notification for IsCustomer too, so bindings on it refresh when customer
    /// data is passed in.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCustomer))]
    private CustomerData? currentCustomerData;

    [ObservableProperty]
    private ObservableCollection<Land> countries;

    [ObservableProperty]
    private Land? selectedCountry;

    [ObservableProperty]
    private ObservableCollection<Anrede> salutation;

    [ObservableProperty]
    private Anrede? selectedSalutation;

    [ObservableProperty]
    private ObservableCollection<Titel> titles;

    [ObservableProperty]
    private Titel? selectedTitle;

    [ObservableProperty]
    private string? vorname;

    [ObservableProperty]
    private string? nachname;

    [ObservableProperty]
    [Required(ErrorMessage = "Geburtsdatum ist erforderlich")]
    private DateTime? geburtsdatum;

    [ObservableProperty]
    [Required(ErrorMessage = "Straße ist erforderlich")]
    private string? strasse;

    [ObservableProperty]
    [Required(ErrorMessage = "Hausnummer ist erforderlich")]
    private string? hausnummer;

    [ObservableProperty]
    private string? hausnummerZusatz;

    /// <summary>
    /// Checked by the static ValidatePostleitzahl so that the rule can depend on the selected
    /// country.
    /// </summary>
    [ObservableProperty]
    [CustomValidation(typeof(EditProfileViewModel), nameof(ValidatePostleitzahl))]
    private string? postleitzahl;

    [ObservableProperty]
    [Required(ErrorMessage = "Ort ist erforderlich")]
    private string? ort;

    [ObservableProperty]
    [Required(ErrorMessage = "Stadt ist erforderlich")]
    private string? stadt;

    [ObservableProperty]
    private bool isSalutationVisible;

    [ObservableProperty]
    private bool isTitleVisible;

    /// <summary>
    /// Set when saving and on every salutation change, so the error shows only after a save attempt
    /// or after a selection is cleared.
    /// </summary>
    [ObservableProperty]
    private bool isSaluationErrorVisible;

    private readonly ICustomerService customerService;
    private readonly IMaasStammdatenRepository maasStammdatenRepository;
    private readonly IDataProvider dataProvider;
    private readonly IAlertService alertService;

    /// <summary>
    /// False means no existing record was passed, so the form fills a new customer for the account.
    /// </summary>
    public bool IsCustomer => CurrentCustomerData != null;

    public EditProfileViewModel(
        ICustomerService customerService,
        IMaasStammdatenRepository maasStammdatenRepository,
        IDataProvider dataProvider,
        IAlertService alertService)
    {
        Assert.NotNull(customerService, nameof(customerService));
        Assert.NotNull(maasStammdatenRepository, nameof(maasStammdatenRepository));
        Assert.NotNull(dataProvider, nameof(dataProvider));
        Assert.NotNull(alertService, nameof(alertService));

        this.customerService = customerService;
        this.maasStammdatenRepository = maasStammdatenRepository;
        this.dataProvider = dataProvider;
        this.alertService = alertService;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Both keys are optional; a missing key or a value of the wrong type leaves the current
        // property unchanged.
        if (query.TryGetValue(nameof(CurrentAccount), out var account) && account is Account acc)
        {
            this.CurrentAccount = acc;
        }

        if (query.TryGetValue(nameof(CurrentCustomerData), out var customerData) && customerData is CustomerData cd)
        {
            this.CurrentCustomerData = cd;
        }
    }

    public override async Task Init()
    {
        try
        {
            this.IsBusy = true;

            // The three lookups run one after another, each on the thread pool, so the repository
            // calls do not block the UI thread.
            var countries = await Task.Run(maasStammdatenRepository.GetLaender);
            var salutation = await Task.Run(maasStammdatenRepository.GetAnreden);
            var titles = await Task.Run(maasStammdatenRepository.GetTiteln);

            // The bound collections are replaced on the main thread, and LoadCustomerData runs
            // after them because it searches these collections for the preselected entries.
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                this.Countries = new ObservableCollection<Land>(countries);
                this.Salutation = new ObservableCollection<Anrede>(salutation);
                this.Titles = new ObservableCollection<Titel>(titles);
                LoadCustomerData();
            });
        }
        catch (Exception ex)
        {
            // A failure is only logged, and the form stays with whatever had loaded; the finally
            // block still clears IsBusy.
            Log.Error("Fehler beim Laden der Stammdaten", ex);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    [RelayCommand]
    public async Task EditData(RadDataForm dataForm)
    {
        try
        {
            IsBusy = true;

            // Runs the form's validation; its outcome is read below through HasValidationErrors.
            dataForm.ValidateChanges();

            // The salutation is checked separately, and its flag is set before the early return so
            // that its message appears alongside other form errors.
            IsSaluationErrorVisible = SelectedSalutation == null;
            // The explicit birth date check means that Geburtsdatum.Value below cannot throw.
            if (dataForm.HasValidationErrors || !Geburtsdatum.HasValue || IsSaluationErrorVisible)
            {
                return;
            }

            // A missing salutation or name becomes an empty string, while the title, country and
            // address parts may stay null.
            var customerData = new CustomerData
            {
                Salutation = SelectedSalutation?.Id ?? string.Empty,
                Title = SelectedTitle?.Id,
                FirstName = Vorname ?? string.Empty,
                LastName = Nachname ?? string.Empty,
                BirthDate = Geburtsdatum.Value,
                Country = SelectedCountry?.Land_Id,
                City = Stadt,
                Street = Strasse,
                HouseNumber = Hausnummer,
                HouseNumberAddition = HausnummerZusatz,
                ZipCode = Postleitzahl
            };

            await customerService.SaveCustomerDataAsync(customerData, CurrentAccount);

            // Only for an account without a customer number, the saved data is read back to get
            // the Kundennummer. The number and birth date are copied onto the account, which is
            // then stored and sent to message subscribers.
            if (CurrentAccount.Kundennummer.IsNullOrEmpty())
            {
                var newCustomerData = await customerService.GetCustomerData(CurrentAccount);
                // When nothing comes back, the account is left unchanged and navigation still
                // happens.
                if (newCustomerData != null)
                {
                    CurrentAccount.Kundennummer = newCustomerData.Kundennummer.ToString();
                    CurrentAccount.Geburtsdatum = newCustomerData.BirthDate;
                    await dataProvider.SetStoredData(CurrentAccount);
                    WeakReferenceMessenger.Default.Send(new CurrentAccountChangedMessage(CurrentAccount));
                }
            }

            // Goes back one page, and is reached only after the save completed without an
            // exception.
            await Shell.Current.GoToAsync("..");
        }
        catch (Exception ex)
        {
            // Any exception from saving, reloading or navigating is logged and shown in a popup,
            // and the page stays open.
            Log.Error("Fehler beim Speichern der Kundendaten", ex);
            await alertService.DisplayPopup("Fehler", "Fehler beim Kontaktieren des Servers oder beim Speichern der Kundendaten");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public static ValidationResult? ValidatePostleitzahl(string? postleitzahl, ValidationContext context)
    {
        // Null when the validated object is not this view model, in which case only the empty
        // check applies.
        var instance = context.ObjectInstance as EditProfileViewModel;

        if (string.IsNullOrEmpty(postleitzahl))
        {
            return new ValidationResult("Postleitzahl ist erforderlich");
        }

        // Prüfung für deutsche Postleitzahl (5-stellig)
        if (instance?.SelectedCountry?.Land_Id == "DE" && !System.Text.RegularExpressions.Regex.IsMatch(postleitzahl, @"^\d{5}$"))
        {
            return new ValidationResult("Die Postleitzahl muss 5-stellig sein");
        }

        return ValidationResult.Success;
    }

    private void LoadCustomerData()
    {
        if (CurrentCustomerData != null )
        {
            // Lookup entries are matched by Id, and an Id with no match leaves that selection
            // null.
            SelectedSalutation = Salutation.FirstOrDefault(s => s.Id == CurrentCustomerData.Salutation);
            SelectedTitle = Titles.FirstOrDefault(t => t.Id == CurrentCustomerData.Title);
            Vorname = CurrentCustomerData.FirstName;
            Nachname = CurrentCustomerData.LastName;
            Geburtsdatum = CurrentCustomerData.BirthDate;
            Strasse = CurrentCustomerData.Street;
            Hausnummer = CurrentCustomerData.HouseNumber;
            HausnummerZusatz = CurrentCustomerData.HouseNumberAddition;
            Postleitzahl = CurrentCustomerData.ZipCode;
            Stadt = CurrentCustomerData.City;
            SelectedCountry = Countries.FirstOrDefault(c => c.Land_Id == CurrentCustomerData.Country);
        }
        else
        {
            // A new customer defaults to the "DE" entry and takes the names from the account,
            // while the address fields stay empty.
            SelectedCountry = Countries.FirstOrDefault(c => c.Land_Id == "DE");
            Vorname = CurrentAccount.Vorname;
            Nachname = CurrentAccount.Nachname;
        }
        // Both visibility flags are computed only here, from the preselection, and this class does
        // not update them on later selection changes.
        IsSalutationVisible = SelectedSalutation != null;
        IsTitleVisible = SelectedTitle != null;
    }

    partial void OnSelectedSalutationChanged(Anrede? value)
    {
        // Called by the generated setter on each change, so picking a salutation hides the error
        // and clearing it shows the error again.
        IsSaluationErrorVisible = value == null;
    }
}
