namespace Dralelin.Modules.Mpos
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Stellt eine Schicht mit allem darin verbundenen Informationen dar.
    /// </summary>
    public sealed class MposSchicht
    {
        /// <summary>
        /// Holt oder setzt die Schichtnummer
        /// </summary>
        public string Schichtnummer { get; set; }

        /// <summary>
        /// Gibt an, ob es sich uum eine Korrektur handelt
        /// </summary>
        public MposKorrekturKennung? KorrekturKennung { get; set; }

        /// <summary>
        /// Holt oder setzt die Vertriebsstelle
        /// </summary>
        public string Vertriebsstelle { get; set; }

        /// <summary>
        /// Holt oder setzt die Datenlesestation im Format Vertriebsstelle-Geräteart-Seriennummer
        /// </summary>
        public string Datenlesestation { get; set; }

        /// <summary>
        /// Holt oder setzt den Namen des Geräts
        /// </summary>
        public string Geraet { get; set; }

        /// <summary>
        /// Holt oder setzt die Anzahl verkaufter Fahrscheine
        /// </summary>
        public int AnzahlBrutto { get; set; }

        /// <summary>
        /// Holt oder setzt die Anzahl der Erstattungen
        /// </summary>
        public int? AnzahlErstattungen { get; set; }

        /// <summary>
        /// Holt oder setzt die Anzahl der Fehlbons
        /// </summary>
        public int? AnzahlFehlbons { get; set; }

        /// <summary>
        /// Holt oder setzt die Anzahl der Stornos
        /// </summary>
        public int? AnzahlStornos { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe Barzahlungen in Cent
        /// </summary>
        public long? SummeBruttoBar { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe Unbarzahlungen in Cent
        /// </summary>
        public long? SummeBruttoUnbar { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Erstattungen in Cent                         
        /// </summary>
        public long? SummeErstattungen { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Stornos in Cent
        /// </summary>
        public long? SummeStorno { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Fehlbons in Cent
        /// </summary>
        public long? SummeFehlbons { get; set; }

        /// <summary>
        /// Holt oder setzt den Erstellungstag der Datei
        /// </summary>
        public DateTime ErstellungsZeitpunkt { get; set; }

        /// <summary>
        /// Holt oder setzt den Zeitpunkt des Schichtbeginns
        /// </summary>
        public DateTime SchichtZeitpunktAb { get; set; }

        /// <summary>
        /// Holt oder setzt den Zeitpunkt des Schichtendes
        /// </summary>
        public DateTime SchichtZeitpunktBis { get; set; }

        /// <summary>
        /// Holt oder setzt den Namen des Gerätes, auf dem die Schicht erstellt wurde
        /// </summary>
        public string ErstellungsortBeginnAbrechnung { get; set; }

        /// <summary>
        /// Holt oder setzt die Abzahl an Zwischenabrechnungen
        /// </summary>
        public int? AnzahlZwischenabrechnungen { get; set; }

        /// <summary>
        /// Holt oder setzt die Währung
        /// </summary>
        public string Waehrung { get; set; }

        /// <summary>
        /// Holt oder setzt die Bemerkung
        /// </summary>
        public string Bemerkung { get; set; }

        /// <summary>
        /// Holt oder setzt den Ablieferungsbetrag
        /// </summary>
        public long? Ablieferungsbetrag { get; set; }

        /// <summary>
        /// Holt oder setzt den Einzahlperiodenzähler
        /// </summary>
        public long? Einzahlperiodenzaehler { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Werteintheiten
        /// </summary>
        public long? SummeWerteinheiten { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Werteintheiten der Erstattungen
        /// </summary>
        public long? SummeWerteinheitenErstattungen { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Werteinheiten der Stornierungen
        /// </summary>
        public long? SummeWerteinheitenStorno { get; set; }

        /// <summary>
        /// Holt oder setzt die Summe der Werteinheiten der Fehlbons
        /// </summary>
        public long? SummeWerteinheitenFehlbons { get; set; }

        /// <summary>
        /// Holt oder setzt die Liste der Verkäufe
        /// </summary>
        public List<MposVerkauf> Verkauefe { get; set; } = new List<MposVerkauf>();
    }
}
