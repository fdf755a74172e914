using System.Collections.Generic;
using Dralelin.Modules.DokumentenVerwaltung;
using Dralelin.Modules.WL;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.Modules.WL.VerfuegbarkeitsDarstellung;
using Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.KategorienVerwaltung;
using Dralelin.WL.Scheine.Erlagscheine;
using Dralelin.WL.Scheine.Ersatzfahrscheine;
using Dralelin.WL.Taetigkeiten;
using MessagePack;

namespace Dralelin.Modules.WL.PersonalStamm
{
    /// <summary>
    /// Stellt Benutzerstammdaten dar.
    /// </summary>
    public sealed class BenutzerStammdaten
    {
        /// <summary>
        /// Aktuell eingeteilte Dienst.
        /// </summary>
        public WlDienst Dienst { get; set; }

        /// <summary>
        /// Alle Dienste des Benutzers.
        /// </summary>
        public WlDienst[] Dienste { get; set; }

        /// <summary>
        /// Eingeteilte Erlagscheine.
        /// </summary>
        public Erlagschein[] Erlagscheine { get; set; }

        /// <summary>
        /// Eingeteilte Ersatzfahrscheine.
        /// </summary>
        public Ersatzfahrschein[] Ersatzfahrscheine { get; set; }

        /// <summary>
        /// BenutzerKategorien.
        /// </summary>
        public WlVdKategorie[] StandortKategorieren { get; set; }

        /// <summary>
        /// Alle Tätigkeiten des Benutzers.
        /// </summary>
        public List<Taetigkeit> Taetigkeiten { get; set; }

        /// <summary>
        /// Von der Verfügbarkeitsrestriktion erlaubten Standorte.
        /// </summary>
        public WLErlaubterStandort[] DienstStandorte { get; set; }

        /// <summary>
        /// Eingeteilte Dokumente.
        /// </summary>
        public List<KnowledgebaseEntry> Dokumente { get; set; }
        
        /// <summary>
        /// Aktive Tätigkeit
        /// </summary>
        public DurchgefuehrteTaetigkeit AktiveTaetigkeit { get; set; }
    }
}
