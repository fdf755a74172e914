using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    /// <summary>
    /// List row for approval procedures; the client id is hidden from generated grids, so only
    /// procedure and description show.
    /// </summary>
    public class FreigabeVerfahrenOverview : DbEntity
    {
        [DisplayName("Verfahren")]
        public string FreigabeVerfahrenId { get; set; }

        [Display(AutoGenerateField = false)]
        public int MandantId { get; set; }

        public string Bezeichnung { get; set; }
    }
}
