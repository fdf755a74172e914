namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung
{
    /// <summary>
    /// A group is identified by its category. Bezeichnung is the name shown to users.
    /// </summary>
    public sealed class VDGroup
    {
        /// <summary>
        /// Die Kategorie, in welcher die Gruppe gebildet wird. Diese Spalte ist primärer Schlüssel.
        /// </summary>
        public int KategorieId { get; set; }

        /// <summary>
        /// Die Bezeichnung der Gruppe in der Kategorie, die für den Nutzer dargestellt wird
        /// </summary>
        public string Bezeichnung { get; set; }
    }
}
