/*
 * View model for the SEPA direct debit form. Init loads the company name and address from the
 * feature config and builds the mandate text, which is shown shortened until the user expands it.
 * The account holder and IBAN fields carry validation attributes the form depends on. SaveSepa
 * packs both fields into a SepaPayment and navigates back, passing the payment to the previous
 * page as a navigation parameter.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Abo.Models;
using Microsoft.Maui.Controls;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Abo.Features.SepaLastschrift;

public partial class SepaLastschriftViewModel : ValidatorViewModelBase
{
    private static readonly ILog Log = LogManager.GetLog(typeof(SepaLastschriftViewModel));

    [ObservableProperty]
    [Required(ErrorMessage = "Bitte geben Sie den Kontoinhaber_in an.")]
    private string kontoinhaber;

    [ObservableProperty]
    [Required(ErrorMessage = "Bitte geben Sie die IBAN an.")]
    [RegularExpression("^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$", ErrorMessage = "Bitte geben Sie eine gültige IBAN ein.")]
    private string iban;

    [ObservableProperty]
    private bool isZustimmungErteilt;

    [ObservableProperty]
    private string companyName;

    [ObservableProperty]
    private bool isTextExpanded;

    [ObservableProperty]
    private string displayedText;

    private string fullText; // verstecktes Feld für den vollständigen Text
    private string collapsedText; // Feld für den gekürzten Text

    private string companyAddress;

    public override Task Init()
    {
        // The as-cast yields null for a missing or differently typed config; the name and address
        // then stay null and appear as empty gaps in the mandate text.
        var feature = ModulConfigService.GetFeatureConfig("AboVerkauf") as AboModuleFeatureConfig;
        CompanyName = feature?.CompanyName;
        companyAddress = feature?.CompanyAddress;

        // Must follow the two assignments above, because both texts are built once from them and
        // are not rebuilt when CompanyName changes later.
        InitText();

        return base.Init();
    }
    /// <summary>
    /// Further validation is not needed, due to the fact that the Save Sepa button is disabled, if the data is not valid
    /// </summary>
    /// <see cref="!:View/SepaLastschrift/SepaLastschriftFormView.xaml"/>
    [RelayCommand]
    private async Task SaveSepa()
    {
        try
        {
            // Anything thrown from here through navigation is logged and not rethrown, and the
            // finally block always clears IsBusy.
            Briraria.Diagnostics.Assert.NotNull(Kontoinhaber, nameof(Kontoinhaber));
            Briraria.Diagnostics.Assert.NotNull(Iban, nameof(Iban));

            IsBusy = true;
            var result = new SepaPayment { Name = Kontoinhaber, Iban = Iban };

            // create and send navigation parameters
            ShellNavigationQueryParameters navigationParameter = new()
            {
                { "SepaPayment", result }
            };

            // ".." goes back one page, and the previous page reads the payment under the
            // "SepaPayment" key.
            await Shell.Current.GoToAsync("..", navigationParameter);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Fehler beim Speichern der SEPA-Daten.");
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void ExpandText()
    {
        // Expansion is one-way: nothing here sets the flag back to false.
        IsTextExpanded = true;
        UpdateText();
    }

    private void InitText()
    {
        fullText =
            $"Ich ermächtige die {CompanyName}, {companyAddress} Zahlungen von meinem Konto mittels "
            + "Lastschrift einzuziehen. Zugleich weise ich mein Kreditinstitut an, die von der "
            + $"{CompanyName} auf mein Konto gezogenen Lastschriften einzulösen. Als Kontoinhaber der o.g. Bankverbindung bin ich über den Einzug der wiederkehrenden Abbuchungen sowie über die Fälligkeiten informiert und einverstanden. Mir ist bekannt, dass bereits fällige Beträge umgehend abgebucht werden. Hinweis: Ich kann innerhalb von acht Wochen, beginnend ab dem Belastungsdatum, die Erstattung des belasteten Betrages verlangen. Es gelten dabei die mit meinem Kreditinstitut vereinbarten Bedingungen.";

        collapsedText = $"Ich ermächtige die {CompanyName}, {companyAddress} Zahlungen von meinem Konto mittels Lastschrift einzuziehen.";

        UpdateText();
    }

    private void UpdateText()
    {
        DisplayedText = IsTextExpanded ? fullText : collapsedText;
    }
}
