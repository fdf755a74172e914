using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    /// <summary>
    /// A procedure for the easier review and release of contracts with many customers.
    /// </summary>
    [Table("VTS_FreigabeVerfahren")]
    [MessagePackObject]
    public sealed class FreigabeVerfahren : DbEntity
    {
        #region Properties

        /// <summary>
        /// The ID of the Mandant that this FreigabeVerfahren is valid for.
        /// </summary>
        [Column("Mandant_Id")]
        [Key(101)]
        public int MandantId { get; set; }

        /// <summary>
        /// Starts as an empty string, not null. Key 100 keeps the same key as the stage and
        /// proof-type IDs.
        /// </summary>
        [Column("FreigabeVerfahren_Id")]
        [MaxLength(10)]
        [Key(100)]
        public string FreigabeVerfahrenId { get; set; } = string.Empty;

        /// <summary>
        /// Full name of the FreigabeVerfahren.
        /// </summary>
        [MaxLength(100)]
        [Required]
        [Key(102)]
        public string Bezeichnung { get; set; }

        [Key(106)]
        public bool BerechtigungsNachweisBisSichtbar { get; set; }

        [Key(107)]
        public bool BerechtigungsNachweisBisPflichtfeld { get; set; }

        [Key(108)]
        public bool KundenweitGueltig { get; set; }

        /// <summary>
        /// Shows if this FreigabeVerfahren is up to date and should be used.
        /// </summary>
        [Key(103)]
        public bool Aktiv { get; set; } = true;

        /// <summary>
        /// Derived from the mappings and not serialized; each access builds a new list.
        /// </summary>
        [IgnoreMember]
        [NotMapped]
        public List<FreigabeNachweisArt> FreigabeNachweisArten => NachweisArtMappings.ConvertAll(art => art.FreigabeNachweisArt);

        [Key(104)]
        public List<FreigabeVerfahrenNachweisArt> NachweisArtMappings { get; set; } = new List<FreigabeVerfahrenNachweisArt>();

        /// <summary>
        /// Stufen is not kept sorted. Order comes from the Stufe number, so the numbers should run
        /// without gaps.
        /// </summary>
        [Key(105)]
        public List<FreigabeStufe> Stufen { get; set; } = new List<FreigabeStufe>();

        /// <summary>
        /// Stage in the FreigabeVerfahren with the moset basic verification form.
        /// </summary>
        [IgnoreMember]
        [NotMapped]
        public FreigabeStufe ErsteStufe => Stufen?.OrderBy((stufe) => stufe.Stufe)?.FirstOrDefault();

        #endregion Properties

        /// <summary>
        /// The next stage is the current number plus one. If that number is missing the result is
        /// null, even when higher stages exist.
        /// </summary>
        public FreigabeStufe GetNaechsteStufeOrDefault(FreigabePartner freigabePartnerAktuelleStufe)
        {
            FreigabeStufe aktuelleStufe = GetStufeByFreigabePartner(freigabePartnerAktuelleStufe);
            // Throws when no stage belongs to the given partner.
            Briraria.Diagnostics.Assert.NotNull(aktuelleStufe, nameof(aktuelleStufe));

            return Stufen.Find(stufe => stufe.Stufe == (aktuelleStufe.Stufe + 1));
        }

        /// <summary>
        /// Returns the first stage in list order with that partner, or null. When a partner is on
        /// several stages, only the first is found.
        /// </summary>
        public FreigabeStufe GetStufeByFreigabePartner(FreigabePartner freigabePartner)
        {
            return Stufen.Find(stufe => stufe.FreigabePartner == freigabePartner);
        }

        public override string ToString() => FreigabeVerfahrenId + " - " + Bezeichnung;
    }
}
