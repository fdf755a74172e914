/*
 * Holds one question package: titles, an optional validity window, flags, run time, threshold,
 * home unit, selected categories and its questions.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Wissenscheck
{
    public sealed class Fragenpaket : DbEntity
    {
        #region Public Properties

        public int Id { get; set; }
        public string Titel { get; set; }

        public string InternerTitel { get; set; }

        public DateTime? Gueltigkeitsbeginn { get; set; }
        public DateTime? Gueltigkeitsende { get; set; }
        public bool Aktiv { get; set; }
        public bool LoesungAnzeigen { get; set; }

        public bool IsVerpflichtend { get; set; }
        public int? LaufzeitMinuten { get; set; }
        public int Schwellwert { get; set; }
        public int HeimatDienstelle { get; set; }

        public Kategorie SelectedKategorie { get; set; }
        public Kategorie SelectedUnterKategorie { get; set; }

        /// <summary>
        /// AllUnterKategorien and FragenImPaket start null, since this class has no constructor
        /// that creates them.
        /// </summary>
        public List<Kategorie> AllUnterKategorien { get; set; }
        public List<Frage> FragenImPaket { get; set; }

        public bool IsUebungsPaket { get; set; }

        #endregion
    }
}
