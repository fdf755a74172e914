using Briraria.Domain;
using Briraria.Domain.Annotations;
using Dralelin.Infrastructure;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.KategorienVerwaltung
{
    /// <summary>
    /// Die Kategorie, mit deren Hilfe eine Verfügbarkeitsgruppe bestimmt wird
    /// </summary>
    public sealed class WlVdKategorie : DbEntity, IIdentifyable<int>, IActive
    {
        /// <summary>
        /// Der Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Die Bezeichnung
        /// </summary>
        [LocalizedRequired]
        [LocalizedStringLength(50)]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Die Reihenfolge für die Anzeige
        /// </summary>
        public int? SortOrder { get; set; }

        /// <inheritdoc />
        public bool IsActive { get; set; }
    }
}
