/*
 * Describes the ticket user's personal data for a dynamic data form. [ObservableProperty] makes
 * the toolkit generate a public, change-notifying property (Anrede, Vorname, and so on) from each
 * private field. The attributes give each field a German label, an input type and a required check
 * with the same message.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag.Models;
using Prinevik.Mobile.Module.Core.DynamicDataform;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboTicketnutzer
{
    public partial class AboTicketnutzerViewModel : DynamicDataFormPropertyViewModel
    {
        /// <summary>
        /// An enum field always holds a value, so Required is satisfied even when the user picks
        /// nothing and the default member stays.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Anrede")]
        [CustomDataType(CustomDataTyp.Enum)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private Anreden anrede;

        [ObservableProperty]
        [Display(Name = "Vorname")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? vorname;

        [ObservableProperty]
        [Display(Name = "Nachname")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? nachname;

        /// <summary>
        /// Nullable, so an unset date stays null and Required catches it instead of it defaulting
        /// to DateOnly.MinValue.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Geburtsdatum")]
        [DataType(DataType.Date)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private DateOnly? geburtsdatum;

        /// <summary>
        /// The EmailAddress data type only describes the input; unlike EmailAddressAttribute it
        /// does not check the address format.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "E-Mail-Adresse")]
        [DataType(DataType.EmailAddress)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? email;
    }
}
