using System;
using System.Xml.Serialization;
using MessagePack;

namespace Dralelin.WL.Scheine.Ersatzfahrscheine
{
    /// <summary>
    /// Der Ersatzfahrschein besteht aus seiner Identifikation, der Nummer die an den Kunden abgelegt wird,
    /// dem Schaffner welcher die Fahrscheinart zugeteit wurde und der Haltestelle, in welche der Teilnehmer einsteigt.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    public class Ersatzfahrschein
    {
        /// <summary>
        /// Autoincrementierende globale Identifikator.
        /// </summary>
        public required int ErsatzfahrscheinId { get; set; }

        /// <summary>
        /// 4-Stellige Seriennummer. 1-Stelle Buchstabe + 3-Stellen Zahl
        /// </summary>
        public required string Seriennummer { get; set; }

        /// <summary>
        /// Referenz auf das Paket
        /// </summary>
        public required (string Seriennummer, int ErsteNummer, int LetzteNummer) PaketKey { get; set; }

        /// <summary>
        /// Alias des Paket umfassend Seriennummer, ErsteNummer und LetzteNummer.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public string PaketBezeichnung => $"{PaketKey.Seriennummer}-{PaketKey.ErsteNummer.ToString().PadLeft(7, '0')}-{PaketKey.LetzteNummer.ToString().PadLeft(7, '0')}";

        /// <summary>
        /// Derzeitiger Status des Portobucheintrags. Wird durch Vergabe, Stornos ausschluss oder andere Zahlungsarten geändert.
        /// </summary>
        public required VergabeStatus Status { get; set; }

        /// <summary>
        /// Identifikation des vergebenden Mitarbeiters, wenn der Portobucheintrag noch nicht ausgegeben wurde ist die Identifikation null.
        /// </summary>
        public int? AccountId { get; set; }

        /// <summary>
        /// Ausgabezeitpunkt des Ersatzfahrscheins, wenn dieser noch nicht ausgegeben wurde ist der Ausgabezeitpunkt null.
        /// </summary>
        public DateTime? AusgabeZeitpunkt { get; set; }

        /// <summary>
        /// Gesamfahrscheinnummer aus Seriennummer und Nummer
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public string ErsatzfahrscheinNummer => Seriennummer + "-" + ErsatzfahrscheinId.ToString().PadLeft(6, '0');

        /// <summary>
        /// Dazugehöriges Ersatzfahrscheinpaket. Kann bei dieser Instanz auf null bleiben, kann zu diagnosezwecken aber nachträglich manuell befüllt werden.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public ErsatzfahrscheinPaket Paket { get; set; }

        #region IEquatable

        /// <summary>
        /// PaketBezeichnung is derived entirely from PaketKey, so comparing it adds no further
        /// condition. Paket is not compared, and a filled-in diagnostic package never changes
        /// equality.
        /// </summary>
        public bool Equals(Ersatzfahrschein other)
        {
            return other != null
                   && ErsatzfahrscheinId == other.ErsatzfahrscheinId
                   && Seriennummer == other.Seriennummer
                   && PaketKey == other.PaketKey
                   && PaketBezeichnung == other.PaketBezeichnung
                   && AccountId == other.AccountId
                   && Status == other.Status
                   && AusgabeZeitpunkt == other.AusgabeZeitpunkt;
        }

        /// <summary>
        /// The pattern match rejects null and foreign types before the typed comparison runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Ersatzfahrschein fahrschein && Equals(fahrschein);
        }

        /// <summary>
        /// The hash uses the same fields as Equals. Paket stays out of it, so filling it in later
        /// does not move the object within a hash set.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ErsatzfahrscheinId, Seriennummer, PaketKey, PaketBezeichnung, AccountId, Status, AusgabeZeitpunkt);
        }
        #endregion IEquatable
    }
}
