/*
 * Describes a person's salutation, name, birth date, optional e-mail and an ordering flag as
 * observable form properties. The fields use the same generator and attribute pattern as the
 * address form, and Required marks the mandatory ones.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using System.ComponentModel.DataAnnotations;
using CustomDataTypeAttribute = Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.CustomDataTypeAttribute;
using Prinevik.Mobile.Module.Core.DynamicDataform;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag.Models;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboInhaber
{
    public partial class AboInhaberViewModel : DynamicDataFormPropertyViewModel
    {
        /// <summary>
        /// Anreden is a non-nullable enum, so the field always holds a value (the zero member by
        /// default). Required therefore never fails for it.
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
        private string vorname;

        [ObservableProperty]
        [Display(Name = "Nachname")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string nachname;

        /// <summary>
        /// The date is nullable so that an unset birth date stays null and fails Required.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Geburtsdatum")]
        [DataType(DataType.Date)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private DateOnly? geburtsdatum;

        /// <summary>
        /// This field has no Required attribute. DataType.EmailAddress is a hint only and does not
        /// validate the address format.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "E-Mail-Adresse")]
        [DataType(DataType.EmailAddress)]
        private string email;

        /// <summary>
        /// This is a plain bool with no Required attribute, so it starts unchecked and both states
        /// are valid.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Ich möchte für eine andere Person bestellen.")]
        [CustomDataType(CustomDataTyp.Boolean)]
        private bool bestellungFuerAnderePerson = false;
    }
}
