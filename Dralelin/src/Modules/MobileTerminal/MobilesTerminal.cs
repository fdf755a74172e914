using System;
using System.Globalization;

#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// An object describing a Mobile Device on the client side
    /// </summary>
    public sealed class MobilesTerminal
    {
        #region Attribute

        /// <summary>
        /// The surrogate key of the MobileTerminal.
        /// </summary>
        public int Id { get; set; }
        
        /// <summary>
        /// A user assigned name for for mobile device
        /// </summary>
        public string? Bezeichnung { get; set; }

        /// <summary>
        /// An aribtary comment
        /// </summary>
        public string? Bemerkung { get; set; }

        /// <summary>
        /// Switches whether this MT is active or not
        /// </summary>
        public bool Aktiv { get; set; }

        private string? serienNummer;

        /// <summary>
        /// The device's serial number. This is also the id that is being used at several places
        /// </summary>
        public string? SerienNummer
        {
            // The value is stored as given and upper-cased on every read with the current culture.
            // For example "ab12" reads back as "AB12".
            get => serienNummer?.ToUpper(CultureInfo.CurrentCulture); set => serienNummer = value;
        }

        /// <summary>
        /// The end date of the period of validity.
        /// </summary>
        public DateTime? GueltigBis { get; set; }

        /// <summary>
        /// The mandant for the mobile terminal.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Represents a random value related to the last change of the record (e.g. SqlServer ROWVERSION)
        /// </summary>
        public byte[]? RV { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Null when no serial number is set.
        /// </summary>
        public override string? ToString() => SerienNummer;

        #endregion
    }
}
