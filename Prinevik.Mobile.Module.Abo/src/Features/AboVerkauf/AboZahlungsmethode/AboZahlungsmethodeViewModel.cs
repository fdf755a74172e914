/*
 * Collects the payment details for the subscription: one IBAN text field and three consent
 * checkboxes, all exposed as toolkit-generated observable properties. Only the IBAN carries
 * Required. The checkboxes are plain bools marked with the Boolean custom type for the form.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Module.Tarife.Services;
using System.ComponentModel.DataAnnotations;
using Prinevik.Mobile.Module.Core.DynamicDataform;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboZahlungsmethode
{
    public partial class AboZahlungsmethodeViewModel : DynamicDataFormPropertyViewModel
    {
        /// <summary>
        /// Required only rejects a null, empty or whitespace IBAN; no length or checksum rule is
        /// declared on this field.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "IBAN")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "Eingabe erforderlich")]
        private string? iban;

        /// <summary>
        /// The display name holds the whole mandate text shown beside the checkbox, and the \n
        /// separates the mandate from the refund note.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Ich ermächtige den PRIRORIO, Zahlungen von meinem Konto mittels Lastschrift einzuziehen. Zugleich weise ich mein Kreditinstitut an, die vom PRIRORIO auf mein Konto gezogenen Lastschriften einzulösen. \n Hinweis: Ich kann innerhalb von acht Wochen, beginnend mit dem Belastungsdatum, die Erstattung des belasteten Betrages verlangen. Es gelten dabei die mit meinem Kreditinstitut vereinbarten Bedingungen.")]
        [CustomDataType(CustomDataTyp.Boolean)]
        private bool isErmaechtigungErteilt;

        /// <summary>
        /// Starts as false; no attribute on this field requires it to be true.
        /// </summary>
        [ObservableProperty]
        [Display(Name = "Ich stimme den AGB zu.")]
        [CustomDataType(CustomDataTyp.Boolean)]
        private bool isAgbAkzeptiert;

        [ObservableProperty]
        [Display(Name = "Ich akzeptiere die Datenschutzhinweise.")]
        [CustomDataType(CustomDataTyp.Boolean)]
        private bool isDatenschutzAkzeptiert;

    }
}
