using System;

namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Modell zum Darstellen eines Exports.
    /// </summary>
    public sealed class ErhebungExport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErhebungExport"/> class.
        /// </summary>
        /// <param name="id">ExportId.</param>
        /// <param name="benutzer">Benutzer.</param>
        /// <param name="fileName">Dateiname des Exports.</param>
        /// <param name="filter">Filter, als te/vt String.</param>
        /// <param name="status">Statusmeldung - bei fertigem Export leer.</param>
        /// <param name="startZeit">Zeit, zu der Export stattfindet.</param>
        public ErhebungExport(int id, string benutzer, string fileName, string filter, string status, DateTime startZeit)
        {
            // Every argument is stored unchecked. The status text is expected to be empty once the
            // export is finished, as stated above.
            Id = id;
            Benutzer = benutzer;
            FileName = fileName;
            Filter = filter;
            Status = status;
            StartZeit = startZeit;
        }

        /// <summary>
        ///     Gets or sets die Id des Exports.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        ///     Gets or sets den Backend-Username, der den Export ausgelöst hat.
        /// </summary>
        public string Benutzer { get; set; }

        /// <summary>
        ///     Gets or sets Dateiname des Exports.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        ///     Gets or sets Filter-String des Exports.
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        ///     Gets or sets Statusmeldung des Exports.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        ///     Gets or sets Zeitstempel des Exports.
        /// </summary>
        public DateTime StartZeit { get; set; }
    }
}
