using System.Collections.Generic;
using Dralelin.Modules.AccessControl;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.KategorienVerwaltung
{
    /// <summary>
    /// Pairs an office with the categories it uses. Kategorien may be null.
    /// </summary>
    public sealed class DienststelleKategorieZuweisung
    {
        /// <summary>
        /// Die Abteilung/Dienststelle
        /// </summary>
        public Abteilung Dienststelle { get; set; }

        /// <summary>
        /// Die von der Dienststelle verwendeten Kategorien
        /// </summary>
        public List<WlVdKategorie> Kategorien { get; set; }
    }
}
