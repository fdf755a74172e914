using System;
using MessagePack;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;  // Needed to indicate a non-mapped property.
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    /// <summary>
    /// A documentation type which is used for the validation of the age-related purchasing rights.
    /// </summary>
    [Table("VTS_FreigabeNachweisArt")]
    [MessagePackObject]
    public sealed class FreigabeNachweisArt : DbEntity
    {
        #region Properties

        /// <summary>
        /// MessagePack keys begin at 100; changing a Key number breaks data that was already
        /// serialized.
        /// </summary>
        [Column("FreigabeNachweisArt_Id")]
        [MaxLength(4)]
        [Key(100)]
        public string FreigabeNachweisArtId { get; set; }

        /// <summary>
        /// The ID of the Mandant for which this FreigabeNachweisArt is valid.
        /// </summary>
        [Column("Mandant_Id")]
        [Key(101)]
        public int MandantId { get; set; }

        /// <summary>
        /// Full name of this FreigabeNachWeisArt.
        /// </summary>
        [MaxLength(100)]
        [Required]
        [Key(102)]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// The age limit at which the validity of this supporting document expires,
        /// for example for a 12-year ticket from the age of 12.
        /// </summary>
        [Key(103)]
        public int? Altersbegrenzung { get; set; }

        /// <summary>
        /// Name, which is used for the screen display.
        /// </summary>
        [NotMapped]
        [Key(104)]
        public string AnzeigeName => FreigabeNachweisArtId + " - " + Bezeichnung;

        /// <summary>
        /// Only marks whether this proof type has an end date; GetBefristetBis does not read it.
        /// </summary>
        [Column("HatGueltigBis")]
        [Key(105)]
        public bool HatGueltigBis { get; set; }

        /// <summary>
        /// Used when the customer is at or below the age limit; it must be set whenever
        /// Altersbegrenzung is set.
        /// </summary>
        [Key(106)]
        public int? LaufzeitUnterAltersbegrenzungInMonaten { get; set; }

        /// <summary>
        /// When true, the proof ends on the birthday at which the limit is reached, and the month
        /// durations are ignored.
        /// </summary>
        [Key(107)]
        public bool? LaufzeitBisAltersbegrenzung { get; set; }

        [Key(108)]
        public int? LaufzeitUeberAltersbegrenzungInMonaten { get; set; }

        [Key(109)]
        public string Beschreibung { get; set; }

        /// <summary>
        /// Calculates the date up to which this FreigabeNachweisArt is valid for a customer.
        /// For this calculation a date of birth is needed.
        /// If no age limit or no date of birth is given, this method will return null.
        /// </summary>
        public DateTime? GetBefristetBis(DateTime? geburtsDatum)
        {
            // Fail early because not enough data is given.
            if(Altersbegrenzung == null || geburtsDatum == null)
            {
                // A null result means the proof has no computed end date.
                return null;
            }

            // Both durations are asserted even when LaufzeitBisAltersbegrenzung makes them unused;
            // the assert reports nameof(Altersbegrenzung).
            Briraria.Diagnostics.Assert.NotNull(this.LaufzeitUnterAltersbegrenzungInMonaten, nameof(Altersbegrenzung));
            Briraria.Diagnostics.Assert.NotNull(this.LaufzeitUeberAltersbegrenzungInMonaten, nameof(Altersbegrenzung));

            // Age is floored to whole years, so 11.9 counts as 11.
            var kundeAge = (int)Math.Floor(Briraria.DateTimeHelper.GetAge(geburtsDatum.Value));

            // FreigabeNachweis is calculated up to the age limit from Geburtsdatum.
            if(this.LaufzeitBisAltersbegrenzung == true)
            {
                // Birth date 2010-05-03 with limit 12 gives 2022-05-03, which may already be in
                // the past.
                return geburtsDatum.Value.AddYears((int)Altersbegrenzung);
            }

            // Age is over age limit.
            if (kundeAge > Altersbegrenzung)
            {
                // Only strictly older counts as over the limit: at age 12 with limit 12 the
                // under-limit duration applies.
                return DateTime.Today.AddMonths((int)this.LaufzeitUeberAltersbegrenzungInMonaten);
            }

            // Age is not over the age limit.
            return DateTime.Today.AddMonths((int)this.LaufzeitUnterAltersbegrenzungInMonaten);
        }

        #endregion Properties

        /// <summary>
        /// Adds the AnzeigeName to the text.
        /// </summary>
        public override string ToString()
        {
            return "Freigabenachweisart " + AnzeigeName;
        }
    }
}
