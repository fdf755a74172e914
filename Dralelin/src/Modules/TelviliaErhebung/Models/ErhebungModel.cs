using System;

namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Modell zum Darstellen einer Erhebungsfahrt auf Web.
    /// </summary>
    public abstract class ErhebungModel
    {
        /// <summary>
        /// Gets or sets Periode.
        /// </summary>
        public int? Periode { get; set; }

        /// <summary>
        /// Gets die PeriodeString.
        /// </summary>
        public string PeriodeString
        {
            get
            {
                // A missing period renders as an empty string rather than "0", so the display can
                // tell a missing period from a real zero.
                if (Periode != null)
                {
                    return Periode.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets Dienstnummer.
        /// </summary>
        public string Dienstnummer { get; set; }

        /// <summary>
        /// Gets or sets Datum.
        /// </summary>
        public DateTime? Datum { get; set; }

        /// <summary>
        /// Gets Datumstring.
        /// </summary>
        public string DatumString
        {
            get
            {
                if (Datum != null)
                {
                    // The pattern fixes the order and separators. For example, 5 March 2024 at
                    // 14:07 gives "05.03.2024 14:07". The culture only matters for digits and
                    // calendar.
                    return Datum.Value.ToString("dd.MM.yyyy HH:mm", System.Globalization.CultureInfo.CurrentCulture);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets ErheberName.
        /// </summary>
        public string ErheberName { get; set; }

        /// <summary>
        /// Gets or sets if Erhebungsfahrt completed.
        /// </summary>
        public bool? ErhebungsfahrtCompleted { get; set; }

        /// <summary>
        /// Gets ErhebungsfahrtCompletedString.
        /// </summary>
        public string ErhebungsfahrtCompletedString
        {
            get
            {
                // Null gives an empty string. Otherwise bool.ToString ignores the culture and
                // yields "True" or "False", not a localised word.
                if (ErhebungsfahrtCompleted != null)
                {
                    return ErhebungsfahrtCompleted.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the automatic ending reason.
        /// </summary>
        public string EndeErhebungsfahrtGrund { get; set; }

        /// <summary>
        /// Gets or sets the mandant id.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets the erhebungsfahrt id.
        /// </summary>
        public int ErhebungsfahrtId { get; set; }

        /// <summary>
        /// Gets or sets Nummer (Einsatznummer oder Diennummer).
        /// </summary>
        public string Nummer { get; set; }

        /// <summary>
        /// Gets or sets ErheberNummer (Dienstnummer des Erhebers).
        /// </summary>
        public string ErheberNummer { get; set; }
    }
}
