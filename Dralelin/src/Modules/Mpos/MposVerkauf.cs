namespace Dralelin.Modules.Mpos
{
    using System;

    /// <summary>
    /// Stellt einen Verkauf dar
    /// </summary>
    public sealed class MposVerkauf
    {
        /// <summary>
        /// Holt oder setzt die ID des Verkaufs
        /// </summary>
        public Guid VerkaufId { get; set; }

        /// <summary>
        /// Holt oder setzt den Beginn des Verkaufs
        /// </summary>
        public DateTime VerkaufsZeitpunkt { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Barzahlung in Cent
        /// </summary>
        public long? SummeBar { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Kartenzahlung in Cent
        /// </summary>
        public long? SummeUnBar { get; set; }

        /// <summary>
        /// Holt oder setzt die Zahlungsart
        /// </summary>
        public MposZahlungsart Zahlungsart { get; set; }

        /// <summary>
        /// Holt oder setzt die detailierte Kartenzahlung
        /// </summary>
        public MposVerkaufKartenzahlung VerkaufKartenzahlung { get; set; }

        /// <summary>
        /// Holt oder setzt die Kundennummer
        /// </summary>
        public string Kundennummer { get; set; }

        /// <summary>
        /// Holt oder setzt das Vorgangskennzeichen
        /// </summary>
        public MposVorgangskennzeichen Vorgangskennzeichen { get; set; }

        /// <summary>
        /// Holt oder setzt die Produktbezeichnung
        /// </summary>
        public string Produktbezeichnung { get; set; }

        /// <summary>
        /// Holt oder setzt die Anzahl des Produktes
        /// </summary>
        public int AnzahlProdukt { get; set; }

        /// <summary>
        /// Holt oder setzt die Gesamtkosten
        /// </summary>
        public long Gesamtbetrag { get; set; }

        /// <summary>
        /// Holt oder setzt den Beginn der Gültigkeit
        /// </summary>
        public DateTime? ProduktGueltigAb { get; set; }

        /// <summary>
        /// Holt oder setzt das Ende des Gültigkeit
        /// </summary>
        public DateTime? ProduktGueltigBis { get; set; }

        /// <summary>
        /// Holt oder setzt die Anzahl der Gültigkeitstage
        /// </summary>
        public int? TariftageAnzahlGueltigkeit { get; set; }

        /// <summary>
        /// Holt oder setzt die ausgewählten Wochentage
        /// </summary>
        public MposWochentagsAuswahl? WochentagsAuswahl { get; set; }

        /// <summary>
        /// Holt oder setzt die Nummer des Verkaufs, sofern verfügbar
        /// </summary>
        public int? Verkaufsnummer { get; set; }

        /// <summary>
        /// Holt oder setzt die Tarifperiode bei Ausstellung der Fahrkarte
        /// </summary>
        public string TarifperiodeBeiAusstellung { get; set; }

        /// <summary>
        /// Holt oder setzt die Tarifperiode bei Beginn der Gültigkeit der Fahrkarte
        /// </summary>
        public string TarifperiodeBeiGueltigkeit { get; set; }

        /// <summary>
        /// Holt oder setzt den Tarifpunkt an dem mit der Fahrt begonnen worden ist
        /// </summary>
        public string TarifpunktStart { get; set; }

        /// <summary>
        /// Holt oder setzt den Tarifpunkt bis zu dem gefahren werden darf
        /// </summary>
        public string TarifpunktZiel { get; set; }

        /// <summary>
        /// Gibt an, ob es sich um eine Test- oder Einweisungstransanktion handelt
        /// </summary>
        public bool TesttransaktionsKennzeichen { get; set; }

        /// <summary>
        /// Holt oder setzt die Linie, national ÖPNV-Linie
        /// </summary>
        public string LinieFawAustellung { get; set; }

        /// <summary>
        /// Holt oder setzt den Gutscheinnummer
        /// </summary>
        public string Gutschein { get; set; }

        /// <summary>
        /// Holt oder setzt den Gutscheinwert
        /// </summary>
        public long? Gutscheinwert { get; set; }

        /// <summary>
        /// Holt oder setzt die Anzahl der Mitfahrer
        /// </summary>
        public int? AnzahlPersonenGruppenFaw { get; set; }

        /// <summary>
        /// Gibt die Gebühr für optional gebuchte Reiseversicherung an
        /// </summary>
        public long? Gebuehr { get; set; }

        /// <summary>
        /// Holt oder setzt das Kennzeichen für einen Sonderfahrschein (z.B. Schüler- oder Sozialpläne)
        /// </summary>
        public MposSonderfahrscheinKennzeichen? SonderfahrscheinKennzeichen { get; set; }

        /// <summary>
        /// Gibt den Grund des Fehlbons oder Storno an
        /// </summary>
        public string FehlbonStornoGrund { get; set; }

        /// <summary>
        /// Gibt, falls verfügbar, die Verbundpassnummer an
        /// </summary>
        public string Verbundpassnummer { get; set; }

        /// <summary>
        /// Gibt das Code des erstatteten Produktes an.
        /// </summary>
        public string ErstattetesProdukt { get; set; }

        /// <summary>
        /// Gibt die Poolnummer der E-Ticket-Allianz an
        /// </summary>
        public string EAPoolNummer { get; set; }

        /// <summary>
        /// Gibt die Start-Wabe an
        /// </summary>
        public string StartWabeOderWabentyp { get; set; }

        /// <summary>
        /// Gibt die Ziel-Wabe an
        /// </summary>
        public string ZielWabeOderWabentyp { get; set; }

        /// <summary>
        /// Gibt Übergangs- bzw Variantennummerinformation an
        /// </summary>
        public string UeberVariantenInfo { get; set; }

        /// <summary>
        /// Gibt die unterste Barcodebereich des Rollenfahrscheines an
        /// </summary>
        public long? BarcodeAb { get; set; }

        /// <summary>
        /// Gibt die oberste Barcodebereich des Rollenfahrscheines an
        /// </summary>
        public long? BarcodeBis { get; set; }

        /// <summary>
        /// Gibt die EVG Distributor-ID assoziiert mit dem Smartcardmedium an
        /// </summary>
        public long? Kartennummer { get; set; }

        /// <summary>
        /// Gibt die Seriennummer der Plastikkarte
        /// </summary>
        public long? Ticketnummer { get; set; }

        /// <summary>
        /// Gibt die Preisstufe an
        /// </summary>
        public string Preisstufe { get; set; }

        /// <summary>
        /// Gibt den Tarif an
        /// </summary>
        public string Tarif { get; set; }

        /// <summary>
        /// Gibt die Start-Haltestellennummer im interen Format der Systemplattform des jeweiligen Vertriebsgerätes an
        /// </summary>
        public string TarifpunktVerkauf { get; set; }

        /// <summary>
        /// Gibt die Menge der Werteinheiten an, zum Beispiel die Restfahrten von Mehrfahrtenkarten oder das Restwerteguthaben von Wertkarten
        /// </summary>
        public long? MengeWerteinheiten { get; set; }

        /// <summary>
        /// Gibt die Konzessionnummer der ausstellenden Organisation an.
        /// </summary>
        public string Konzession { get; set; }

        /// <summary>
        /// Gibt abhängig von der Konzession ggf. weitere für die Abrechnung notwendige Informationen in Form von TLV-Tags an
        /// </summary>
        public string Abrechnungsdaten { get; set; }
    }
}
