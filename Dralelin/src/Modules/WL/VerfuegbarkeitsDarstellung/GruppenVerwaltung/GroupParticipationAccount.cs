using Dralelin.Modules.AccessControl;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung
{
    /// <summary>
    /// Der für den Kontext relevante Teil eines Accounts
    /// </summary>
    public sealed class GroupParticipationAccount
    {
        /// <summary>
        /// Die AccountId
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// Die Personalnummer des Fahrers
        /// </summary>
        public string PersonalNummer { get; set; }

        /// <summary>
        /// Die Dienststelle des Fahrers
        /// </summary>
        public Abteilung Dienststelle { get; set; }
    }
}
