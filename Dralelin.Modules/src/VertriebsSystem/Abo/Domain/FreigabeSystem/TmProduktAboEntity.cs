/*
 * Maps rows of TM_Produkt_ABO to their key, Mandant id and approval procedure id, with property
 * names that drop the underscores of the column names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    [Table("TM_Produkt_ABO")]
    public class TmProduktAboEntity
    {
        /// <summary>
        /// The primary key, read from column Produkt_ABO_Id.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [Column("Produkt_ABO_Id")]
        public int ProduktAboId { get; set; }

        [Column("Mandant_Id")]
        public int MandantId { get; set; }

        [Column("FreigabeVerfahren_Id")]
        public string FreigabeVerfahrenId { get; set; }
    }
}
