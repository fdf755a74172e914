using System;

namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Modell, welches den Status/den Verlauf eines Exports anzeigt.
    /// </summary>
    public sealed class ExportStatusModel
    {
        /// <summary>
        /// Gets or sets die Id, die die Datenbank dem Export zugewiesen hat.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets der Backend-Username, welcher den Export angefordert hat.
        /// </summary>
        public string Benutzer { get; set; }

        /// <summary>
        /// Gets or sets das Verfahren, auf dem der Export ablief.
        /// </summary>
        public string Verfahren { get; set; }

        /// <summary>
        /// Gets or sets das Datum, zu dem der Export begann.
        /// </summary>
        public DateTime StartDatum { get; set; }

        /// <summary>
        /// Gets or sets die Zeit, zu der der Export begann.
        /// </summary>
        public DateTime StartZeit { get; set; }

        /// <summary>
        /// Gets or sets das Datum, zu dem der Export endete.
        /// </summary>
        public DateTime? EndDatum { get; set; }

        /// <summary>
        /// Gets or sets die Zeit, zu der der Export endete.
        /// </summary>
        public DateTime? EndZeit { get; set; }

        /// <summary>
        /// Gets or sets in Prozent, welchen Status er aktuell hat.
        /// </summary>
        public int StatusInProzent { get; set; }

        /// <summary>
        /// Gets or sets Dateiname des Exports (auch für Download verwendet).
        /// </summary>
        public string DateiName { get; set; }

        /// <summary>
        /// Gets or sets die Mandantid.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets den Filter als String (bei Erhebungsexport).
        /// </summary>
        public string FilterString { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Download erlaubt ist, gesetzt von der API.
        /// </summary>
        public bool IsDownloadAllowed { get; set; }
    }
}
