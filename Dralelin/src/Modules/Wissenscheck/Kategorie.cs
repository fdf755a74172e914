/*
 * One category with display title, optional sort order and active flag; KategorieId is nullable.
 */
namespace Dralelin.Modules.Wissenscheck
{
    public sealed class Kategorie : DbEntity
    {
        #region Public Properties

        public int Id { get; set; }
        public int? KategorieId { get; set; }
        public string Titel { get; set; }
        public int? SortOrder { get; set; }
        public bool Aktiv { get; set; }

        #endregion
    }
}
