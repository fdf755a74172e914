using System;

namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// MessstationsInfos für aktive Erhebungsfahrt.
    /// </summary>
    public sealed class MessStation
    {
        /// <summary>
        /// The raw value is kept as stored. Only the getter clamps it.
        /// </summary>
        private DateTime letzteEichung;

        /// <summary>
        /// Gets or sets die Strasse.
        /// </summary>
        public string Strasse { get; set; }

        /// <summary>
        ///  Gets or sets den Standort.
        /// </summary>
        public string Standort { get; set; }

        /// <summary>
        /// Gets or sets die Seriennummer.
        /// </summary>
        public string Seriennummer { get; set; }

        /// <summary>
        /// Gets or sets den StrassenMitteX.
        /// </summary>
        public double StrassenMitteX { get; set; }

        /// <summary>
        /// Gets or sets den KonfigurationHashCode.
        /// </summary>
        public string KonfigurationHashCode { get; set; }

        /// <summary>
        ///  Gets or sets die LetzteEichung.
        /// </summary>
        public DateTime LetzteEichung
        {
            get
            {
                // SQLite kennt kein Mindate.
                if (letzteEichung <= new DateTime(1753, 1, 1))
                {
                    // Every earlier value, including the DateTime default, reads back as
                    // 1753-01-01. The setter still stores the original, so reading back may differ
                    // from what was written.
                    return new DateTime(1753, 1, 1);
                }
                return letzteEichung;
            }
            set => letzteEichung = value;
        }
    }
}
