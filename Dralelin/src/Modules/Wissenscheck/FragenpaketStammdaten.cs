/*
 * Groups the main categories and questions used when a question package is edited.
 */
namespace Dralelin.Modules.Wissenscheck
{
    public sealed class FragenpaketStammdaten
    {
        #region Public Properties

        public Kategorie[] HauptKategorien { get; set; }

        public Frage[] Fragen { get; set; }

        #endregion
    }
}
