/*
 * Fare inspector record stored through DbEntity. ToString gives a readable label, and DeepClone
 * copies each listed field into a new instance. The fields marked AutoGenerateField = false are
 * left out of UI fields that DataAnnotations generates automatically.
 */
namespace Dralelin.Modules.FahrausweisPrueferVerwaltung
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;

    using Dralelin.Infrastructure;

    using Briraria;

    [Serializable]
    public sealed class FahrausweisPruefer : DbEntity, ICloner<FahrausweisPruefer>
    {
        public string Nummer { get; set; }

        [Display(Name = "Mandant")]
        public string MandantId { get; set; }

        public string Nachname { get; set; }

        public string Vorname { get; set; }

        public DateTime? DienstBeginn { get; set; }

        public DateTime? DienstEnde { get; set; }

        [Display(AutoGenerateField = false)]
        public bool ResetPW { get; set; }

        [Display(AutoGenerateField = false)]
        public bool Delete { get; set; }

        [Display(AutoGenerateField = false)]
        public bool Aktiv { get; set; }

        /// <summary>
        /// Each name part is added only when it is non-empty and carries its own separator. Nummer
        /// "7", Vorname "Ann", Nachname "Berg" and MandantId "3" give "7 - Ann Berg - Mandant 3".
        /// With all three parts empty, the result is "- Mandant 3".
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                CultureInfo.CurrentCulture,
                "{0}{1}{2}- Mandant {3}",
                string.IsNullOrEmpty(Nummer) ? string.Empty : Nummer + " - ",
                string.IsNullOrEmpty(Vorname) ? string.Empty : Vorname + " ",
                string.IsNullOrEmpty(Nachname) ? string.Empty : Nachname + " ",
                MandantId);
        }

        /// <summary>
        /// Copies the properties declared here together with RV and DbOperation, which come from
        /// DbEntity. Strings are immutable and the dates are nullable value types, so a
        /// field-by-field copy leaves no shared mutable state in these fields.
        /// </summary>
        public FahrausweisPruefer DeepClone()
        {
            return new FahrausweisPruefer
                           {
                               Nummer = this.Nummer,
                               MandantId = this.MandantId,
                               Nachname = this.Nachname,
                               Vorname = this.Vorname,
                               DienstBeginn = this.DienstBeginn,
                               DienstEnde = this.DienstEnde,
                               ResetPW = this.ResetPW,
                               Delete = this.Delete,
                               Aktiv = this.Aktiv,
                               RV = this.RV,
                               DbOperation = this.DbOperation
                           };
        }
    }
}
