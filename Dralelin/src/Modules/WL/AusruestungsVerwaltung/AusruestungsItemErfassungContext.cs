using Dralelin.Modules.WL;
using Dralelin.Modules.WL.Dienstplan;
using MessagePack;

namespace Dralelin.Modules.WL.AusruestungsVerwaltung
{
    /// <summary>
    /// Context, mit dem der User nach Erfassung suchen kann.
    /// </summary>
    public sealed class AusruestungsItemErfassungContext
    {
        /// <summary>
        /// DienstKey
        /// </summary>
        public required DienstKey DienstKey { get; set; }

        /// <summary>
        /// EquipmentId
        /// </summary>
        public required string EquipmentId { get; set; }
    }
}
