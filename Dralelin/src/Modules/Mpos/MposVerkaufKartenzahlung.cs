namespace Dralelin.Modules.Mpos
{
    using System;

    /// <summary>
    /// Detailierte Daten zu einer Kartenzahlung
    /// </summary>
    public sealed class MposVerkaufKartenzahlung
    {
        /// <summary>
        /// Holt oder setzt den Kartentyp
        /// </summary>
        public MposKartentyp Kartentyp { get; set; }

        /// <summary>
        /// Holt oder setzt den Kartenherausgeber, z.B. Visa, Mastercard
        /// </summary>
        public string Kartenemittent { get; set; }

        /// <summary>
        /// Holt oder setzt die Kartennummer, bei einer IBAN Nummer die BBAN Bank Kontonummer
        /// </summary>
        public long? Kartennummer { get; set; }

        /// <summary>
        /// Holt oder setzt die Gültigkeit der Karte, sofern vorhanden
        /// </summary>
        public DateTime? KarteGueltigBis { get; set; }

        /// <summary>
        /// Holt oder setzt die Bankkontonummer, sofern vorhanden
        /// </summary>
        public long? Bankkonto { get; set; }

        /// <summary>
        /// Holt oder setzt die Bankleitzahl
        /// </summary>
        public long? Bankleitzahl { get; set; }

        /// <summary>
        /// Holt oder setzt die Autorisierungsnumner
        /// </summary>
        public string Autorisierungsnummer { get; set; }

        /// <summary>
        /// Holt oder setzt den Kartenhalter
        /// </summary>
        public string Karteninhaber { get; set; }

        /// <summary>
        /// Holt oder setzt den Kartervorzahlungsbetrag
        /// </summary>
        public long? Kartenrestbetrag { get; set; }

        /// <summary>
        /// Holt oder setzt den Betrag
        /// </summary>
        public long? Betrag { get; set; }

        /// <summary>
        /// Holt oder setzt die Storniersatz
        /// </summary>
        public bool? Storniert { get; set; }

        /// <summary>
        /// Holt oder setzt die IBAN Nummer
        /// </summary>
        public string IBAN { get; set; }

        /// <summary>
        /// Holt oder setzt die BIC-Nummer
        /// </summary>
        public string BIC { get; set; }
    }
}
