/*
 * List row for FreigabeNachweisArt that carries only four of its columns. The DisplayName
 * attributes supply the column captions, and Bezeichnung keeps its property name as caption. The
 * age-limit fields and GetBefristetBis are not part of this class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    public class FreigabeNachweisArtOverview : DbEntity
    {
        [DisplayName("Nachweisart")]
        public string FreigabeNachweisArtId { get; set; }

        [DisplayName("Mandant")]
        public int MandantId { get; set; }

        public string Bezeichnung { get; set; }

        [DisplayName("Zeitlich begrenzt")]
        public bool HatGueltigBis { get; set; }
    }
}
