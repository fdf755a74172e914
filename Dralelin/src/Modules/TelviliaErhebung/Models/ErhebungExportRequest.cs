using System.Collections.Generic;
using Dralelin.Modules.Erhebungen;
using Dralelin.Modules.Stammdaten;

namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Modell zum Erstellen eines Erhebungsexports.
    /// </summary>
    public sealed class ErhebungExportRequest
    {
        /// <summary>
        /// Gets or sets Auswahl Verfahren, für welches der Erhebungsexport erstellt wird.
        /// </summary>
        public VerfahrenAuswahl Verfahren { get; set; }

        /// <summary>
        /// Gets or sets ErhebungsIds, die in Export inkludiert werden sollen.
        /// </summary>
        public List<int> ErhebungsIds { get; set; }

        /// <summary>
        /// Gets or sets das FilterModell, wenn ErhebungsIds == null, jedoch ein Filter existiert, nach dem die Erhebungen,
        /// welche im Export inkludiert werden sollen, gefiltert werden sollen.
        /// </summary>
        public ErhebungFilterModel Filter { get; set; }

        /// <summary>
        /// Gets or sets MandantId des Benutzers, welcher den Export angefordert hat.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets BenutzerId des Benutzers, der den Export angefordert hat.
        /// </summary>
        public int BenutzerId { get; set; }
    }
}
