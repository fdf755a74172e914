using System;

namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Modell zum Darstellen der Erhebungsliste.
    /// </summary>
    public sealed class ErhebungExportModel
    {
        /// <summary>
        /// Gets or sets DateiName.
        /// </summary>
        public string DateiName { get; set; }

        /// <summary>
        /// Gets or sets Hash.
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// Gets or sets MandantKuerzel.
        /// </summary>
        public string MandantKuerzel { get; set; }

        /// <summary>
        /// Gets or sets ExportDatum.
        /// </summary>
        public DateTime ExportDatum { get; set; }

        /// <summary>
        ///     Gets Zeitstempel des Exports.
        /// </summary>
        public string ExportDatumString
        {
            // Uses the thread's current culture, so the same instant renders differently per user.
            // For example, 2024-03-05 14:00 shows as "05.03.2024 14:00:00" under German
            // formatting. Don't parse this string back.
            get { return ExportDatum.ToString(System.Globalization.CultureInfo.CurrentCulture); }
        }
    }
}
