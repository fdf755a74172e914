/*
 * Maps a row of the table linking approval procedures to proof kinds, and makes it serializable
 * with MessagePack under fixed integer keys.
 */
using Dralelin.Abo.Freigabe;
using MessagePack;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    /// <summary>
    /// MessagePackObject(false) requires an integer key on each serialized member. Keys 100 to 103
    /// define the binary layout, so changing one stops data written under the old key from being
    /// read back.
    /// </summary>
    [Table("VTS_FreigabeVerfahren_NachweisArt")]
    [MessagePackObject(false)]
    public class FreigabeVerfahrenNachweisArt
    {
        [Column("FreigabeVerfahren_Id")]
        [MaxLength(10)]
        [MessagePack.Key(100)]
        public string FreigabeVerfahrenId { get; set; }

        [Column("FreigabeNachweisArt_Id")]
        [MaxLength(4)]
        [MessagePack.Key(101)]
        public string FreigabeNachweisArtId { get; set; }

        [Column("Mandant_Id")]
        [MessagePack.Key(102)]
        public int MandantId { get; set; }

        [MessagePack.Key(103)]
        public FreigabeNachweisArt FreigabeNachweisArt { get; set; }
    }
}
