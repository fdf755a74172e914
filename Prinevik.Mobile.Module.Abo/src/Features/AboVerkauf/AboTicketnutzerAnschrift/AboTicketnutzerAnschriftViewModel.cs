/*
 * Holds the ticket user's postal address as toolkit-generated observable properties, each with a
 * German display label and an input type. Every field except the house number suffix carries
 * Required with the same message. The house number is a nullable integer, while the postal code is
 * text, so a leading zero in a postal code is kept.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Module.Core.DynamicDataform;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboTicketnutzerAnschrift
{
    public partial class AboTicketnutzerAnschriftViewModel : DynamicDataFormPropertyViewModel
    {
        [ObservableProperty]
        [Display(Name = "Straße")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? strasse;

        /// <summary>
        /// Nullable, so an empty entry or an untouched field stays null and Required catches it.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Hausnummer")]
        [CustomDataType(CustomDataTyp.Integer)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private int? hausnummer;

        /// <summary>
        /// Without Required, this is the only optional address field, so null or empty input passes
        /// validation.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Hausnummernzusatz")]
        [DataType(DataType.Text)]
        private string? hausnummernzusatz;

        /// <summary>
        /// The PostalCode data type does not check the format, so any non-empty, non-whitespace
        /// string passes Required.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Postleitzahl")]
        [DataType(DataType.PostalCode)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? postleitzahl;

        [ObservableProperty]
        [Display(Name = "Ort")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? ort;

        [ObservableProperty]
        [Display(Name = "Land")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? land;
    }
}
