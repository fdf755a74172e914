using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria.Domain.Annotations;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Abo.Freigabe
{
    /// <summary>
    /// Entity keyed by a string of at most four characters; GetId and SetId read and write
    /// AblehnungsgrundId, so the key and that column are the same value.
    /// </summary>
    [MessagePackObject]
    [Table("VTS_Freigabe_Ablehnungsgrund")]
    public sealed class FreigabeAblehnungsgrund : DbEntity<string>
    {
        /// <summary>Id des Ablehnungsgrunds. Gibt es in VU nicht. Im VU finden wir nur den Freitext.</summary>
        [MaxLength(4)]
        [Column("Ablehnungsgrund_Id")]
        [Key(100)]
        public string AblehnungsgrundId { get; set; }

        /// <summary>Bezeichnung des Ablehnungsgrunds, z.B. 'Nicht (rechtzeitig) nachgereicht'.</summary>
        [Required]
        [MaxLength(255)]
        [Key(101)]
        public string Bezeichnung { get; set; }

        public override string GetId()
        {
            return AblehnungsgrundId;
        }

        public override void SetId(string id)
        {
            AblehnungsgrundId = id;
        }
    }
}
