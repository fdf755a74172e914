namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung
{
    /// <summary>
    /// Der Kontext einer Statusänderung
    /// </summary>
    public sealed class GruppenStatusChangeContext
    {
        /// <summary>
        /// Die Gruppe, auf die die Änderung angewendet werden soll
        /// </summary>
        public VDGroup Gruppe { get; set; }

        /// <summary>
        /// Der neue Status, der der bestehenden Gruppe zugewiesen werden soll
        /// </summary>
        public GruppenStatus NewStatus { get; set; }

        /// <summary>
        /// Der Account, der die Änderung durchführen will
        /// </summary>
        public GroupParticipationAccount Account { get; set; }
    }
}
