/*
 * Describes a postal address as observable form properties: the CommunityToolkit source generator
 * turns each annotated private field into a public property that raises change notifications. The
 * Display, DataType or CustomDataType and Required attributes attach a label, an input-type hint
 * and a validation message to each property.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CustomDataTypeAttribute = Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.CustomDataTypeAttribute;
using System.ComponentModel.DataAnnotations;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using Prinevik.Mobile.Module.Core.DynamicDataform;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboAnschrift
{
    public partial class AboAnschriftViewModel : DynamicDataFormPropertyViewModel
    {
        /// <summary>
        /// Required rejects null, empty and whitespace-only strings, because AllowEmptyStrings
        /// keeps its default of false.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Straße")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string strasse;

        /// <summary>
        /// Nullable, so an empty or untouched house number stays null and fails Required; a
        /// non-nullable int would default to 0, which Required accepts.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Hausnummer")]
        [CustomDataType(CustomDataTyp.Integer)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private int? hausnummer;

        /// <summary>
        /// This field has no Required attribute, so it is the only address field that may stay null
        /// or empty.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Hausnummernzusatz")]
        [DataType(DataType.Text)]
        private string hausnummernzusatz;

        /// <summary>
        /// The postal code is kept as a string so that leading zeros survive. DataType.PostalCode
        /// is only a hint and does not check the format.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Postleitzahl")]
        [DataType(DataType.PostalCode)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string postleitzahl;

        [ObservableProperty]
        [Display(Name = "Ort")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string ort;

        [ObservableProperty]
        [Display(Name = "Land")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string land;
    }
}
