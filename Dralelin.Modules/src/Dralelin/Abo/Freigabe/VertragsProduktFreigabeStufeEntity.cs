/*
 * Maps rows of the approval-stage status table to their integer key and an optional rejection
 * reason id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Abo.Freigabe
{
    [Table("VTS_Vertrag_Produkt_FreigabeStufe_Status")]
    public class VertragsProduktFreigabeStufeEntity
    {
        [Key]
        public int Id { get; set; }
        
        [Column("Ablehnungsgrund_Id")]
        public string AblehnungsgrundId { get; set; }
    }
}
