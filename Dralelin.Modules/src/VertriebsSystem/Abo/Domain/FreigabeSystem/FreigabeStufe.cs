using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    /// <summary>
    /// Provides a stage in a verification process with its assigned parameters.
    /// </summary>
    [Table("VTS_FreigabeStufe")]
    [MessagePackObject]
    public sealed class FreigabeStufe : DbEntity
    {
        /// <summary>
        /// The key of the owning procedure, with the same length limit as
        /// FreigabeVerfahren.FreigabeVerfahrenId.
        /// </summary>
        [Column("FreigabeVerfahren_Id")]
        [MaxLength(10)]
        [Key(100)]
        public string FreigabeVerfahrenId { get; set; }

        /// <summary>
        /// The ID of the Mandant for which this FreigabeStufe is valid.
        /// </summary>
        [Column("Mandant_Id")]
        [Key(101)]
        public int MandantId { get; set; }

        /// <summary>
        /// The order of the FreigabeStufen as a number.
        /// </summary>
        [Key(102)]
        public int Stufe { get; set; }

        /// <summary>
        /// Value which determines which entity decides the following stages: sales force or central office.
        /// </summary>
        [Required]
        [Key(103)]
        public FreigabePartner FreigabePartner { get; set; }

        /// <summary>
        /// Shows whether the BonitaetErforderlich checkbox should be checked automatically or not.
        /// </summary>
        [Key(104)]
        public bool BonitaetErforderlich { get; set; }

        /// <summary>
        /// Determines whether the verification system should check the correctness of the SEPA mandate IBAN
        /// or not.
        /// </summary>
        [Key(105)]
        public bool IbanVerifizierungErforderlich { get; set; }

        /// <summary>
        /// Shows the stage number and the partner.
        /// </summary>
        public override string ToString()
        {
            return $"Freigabestufe {Stufe}: {FreigabePartner}";
        }
    }
}
