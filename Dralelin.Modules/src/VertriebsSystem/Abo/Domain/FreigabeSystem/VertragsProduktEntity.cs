/*
 * Maps rows of VTS_Vertrag_Produkt to their Vertrag_ABO_Produkt_Id key, Mandant id and approval
 * procedure id, with property names that drop the underscores of the column names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    [Table("VTS_Vertrag_Produkt")]
    public class VertragsProduktEntity
    {
        [Key]
        [Column("Vertrag_ABO_Produkt_Id")]
        public int VertragAboProduktId { get; set; }

        [Column("Mandant_Id")]
        public int MandantId { get; set; }

        [Column("FreigabeVerfahren_Id")]
        public string FreigabeVerfahrenId { get; set; }
    }
}
