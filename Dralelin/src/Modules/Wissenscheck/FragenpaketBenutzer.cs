/*
 * Links a question package to a user, with a flag for whether it is assigned.
 */
namespace Dralelin.Modules.Wissenscheck
{
    public sealed class FragenpaketBenutzer
    {
        #region Public Properties

        public int FragenpaketId { get; set; }
        public int BenutzerId { get; set; }
        public bool Zugewiesen { get; set; }

        #endregion
    }
}
