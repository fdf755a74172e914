/*
 * Holds the state of a popup for entering a ticket holder's person details, with bindable
 * properties generated from the annotated fields. The update command raises WarenkorbAktualisiert
 * only once the data form reports no validation errors, and the subscriber applies the change.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Tarife.WarenkorbPopups;

public partial class WarenkorbPersonBearbeitenPopupViewModel : ObservableValidator
{
    #region Popup Properties

    [ObservableProperty]
    private string message;

    public event EventHandler WarenkorbAktualisiert;

    /// <summary>
    /// Pixel width divided by density gives device-independent units, computed once at creation.
    /// For example, 1080 pixels at density 2.625 gives 411, and the button gets 90 %, which is 370.
    /// </summary>
    [ObservableProperty]
    private int popupWidth = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density)));

    [ObservableProperty]
    private int buttonWidth = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density) * 0.9));

    #endregion

    #region properties

    [ObservableProperty]
    private string produktname;

    [ObservableProperty]
    private bool isTicketForMe;

    [ObservableProperty]
    [Required(ErrorMessage = "Vorname ist erforderlich")]
    private string vorname;

    [ObservableProperty]
    [Required(ErrorMessage = "Nachname ist erforderlich")]
    private string nachname;

    [ObservableProperty]
    [Required(ErrorMessage = "Geburtsdatum ist erforderlich")]
    private DateTime? geburtsdatum;

    #endregion

    #region Commands

    [RelayCommand]
    private async Task AktualisiereWarenkorb(RadDataForm dataForm)
    {
        // The Required attributes supply the messages that this validation shows.
        dataForm.ValidateChanges();

        if (dataForm.HasValidationErrors)
        {
            return;
        }

        WarenkorbAktualisiert.Invoke(this, EventArgs.Empty);
    }

    #endregion
}
