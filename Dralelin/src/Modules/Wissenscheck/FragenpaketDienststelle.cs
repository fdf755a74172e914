/*
 * Links a question package to a unit by id, with a flag for whether it is assigned.
 */
namespace Dralelin.Modules.Wissenscheck
{
    public sealed class FragenpaketDienststelle
    {
        #region Public Properties

        public int FragenpaketId { get; set; }
        public int DienststelleId { get; set; }
        public bool Zugewiesen { get; set; }

        #endregion
    }
}
