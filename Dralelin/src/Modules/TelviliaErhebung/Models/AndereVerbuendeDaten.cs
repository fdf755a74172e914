namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Andere Verbuende Daten.
    /// </summary>
    public sealed class AndereVerbuendeDaten
    {
        /// <summary>
        /// Gets or sets a value indicating whether Westfalentarifm wurde benutzt.
        /// </summary>
        /// <value>True, wenn Westfalentarif M benutzt wurde, ansonsten false.</value>
        public bool WestfalenTarifm { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Westfalentarifw wurde benutzt.
        /// </summary>
        /// <value>True, wenn Westfalentarif w benutzt wurde, ansonsten false.</value>
        public bool WestfalenTarifw { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Westfalentarif Unbekannt benutzt wurde.
        /// </summary>
        /// <value>True, wenn der Tarif Westfalen Unbekannt benutzt wurde, ansonsten false.</value>
        public bool WestfalenTarifUnbekannt { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether VgnSondertickets benutzt wurde.
        /// </summary>
        /// <value>True, wenn der Tarif VgnSondertickets benutzt wurde, ansonsten false.</value>
        public bool VgnSondertickets { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Staatstarif benutzt wurde.
        /// </summary>
        /// <value>True, wenn der Tarif Staatstarif benutzt wurde, ansonsten false.</value>
        public bool Staatstarif { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether VRS benutzt wurde.
        /// </summary>
        /// <value>True, wenn der Tarif VRS benutzt wurde, ansonsten false.</value>
        public bool Vrs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether AVV benutzt wurde.
        /// </summary>
        /// <value>True, wenn der Tarif AVV benutzt wurde, ansonsten false.</value>
        public bool Avv { get; set; }

        /// <summary>
        /// Gets or sets the mandant id.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets the VerfahrenId.
        /// </summary>
        public int VerfahrenId { get; set; }

        /// <summary>
        /// Sets the specifik EntryToFalse.
        /// </summary>
        /// <param name="name">name of the entry to set.</param>
        public void SetEntryToFalse(string name)
        {
            // Matching is exact and case-sensitive, so the display text must match these labels
            // character for character. For example "Westfalentarif m" changes nothing. The method
            // only ever clears flags and never sets them to true.
            switch (name)
            {
                // The labels differ from the property names, for example "Staatstarif NL" clears
                // Staatstarif. A new tariff needs both a property and a case here.
                case "Westfalentarif M":
                    WestfalenTarifm = false;
                    break;
                case "Westfalentarif W":
                    WestfalenTarifw = false;
                    break;
                case "Westfalentarif unbekannt":
                    WestfalenTarifUnbekannt = false;
                    break;
                case "VGN-Sondertickets":
                    VgnSondertickets = false;
                    break;
                case "Staatstarif NL":
                    Staatstarif = false;
                    break;
                case "VRS":
                    Vrs = false;
                    break;
                case "AVV":
                    Avv = false;
                    break;
                // Unknown names, including null, are ignored without an error, so a misspelt label
                // fails silently.
                default:
                    // Hier muss nichts gemacht werden -> muss wegen sonst aber mit Break zugemacht werden.
                    break;
            }
        }
    }
}
