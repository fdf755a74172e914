using System;
using System.Xml.Serialization;
using MessagePack;

namespace Dralelin.WL.Scheine.Erlagscheine
{
    /// <summary>
    /// Der Erlagschein besteht aus seiner Identifikation, dem Schlüssel seines Pakets und seinem Vergabestatus.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    public class Erlagschein: IEquatable<Erlagschein>
    {
        /// <summary>
        /// Autoincrementierende globale Identifikator.
        /// </summary>
        public required int ErlagscheinId { get; set; }

        /// <summary>
        /// Gesamte Serial Number des Pakets. Wird für Logging, Diagnose und Korrektorfälle benötigt.
        /// </summary>
        public required (int ErsteNummer, int LetzteNummer) PaketKey { get; set; }

        /// <summary>
        /// Alias des Paket umfassend ErsteNummer und LetzteNummer.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public string PaketBezeichnung => PaketKey.ErsteNummer.ToString().PadLeft(7, '0') + "-" + PaketKey.LetzteNummer.ToString().PadLeft(7, '0');

        /// <summary>
        /// Derzeitiger Status des Portobucheintrags. Wird durch Vergabe, Stornos ausschluss oder andere Zahlungsarten geändert.
        /// </summary>
        public required VergabeStatus Status { get; set; }

        /// <summary>
        /// Identifikation des vergebenden Mitarbeiters, wenn der Portobucheintrag noch nicht ausgegeben wurde ist die Identifikation null.
        /// </summary>
        public int? AccountId { get; set; }

        /// <summary>
        /// Ausgabezeitpunkt des Erlagscheins, wenn dieser noch nicht ausgegeben wurde ist der Ausgabezeitpunkt null.
        /// </summary>
        public DateTime? AusgabeZeitpunkt { get; set; }

        /// <summary>
        /// Erlagscheinnummer, auf 7 Stellen mit Nullen aufgefüllt.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public string ErlagscheinNummer => ErlagscheinId.ToString().PadLeft(7, '0');

        /// <summary>
        /// Dazugehöriges Erlagscheinpaket. Kann bei dieser Instanz auf null bleiben, kann zu diagnosezwecken aber nachträglich manuell befüllt werden.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public ErlagscheinPaket Paket { get; set; }

        #region IEquatable

        /// <summary>
        /// PaketBezeichnung follows from PaketKey, so comparing it adds no further condition. Paket
        /// is not compared.
        /// </summary>
        public bool Equals(Erlagschein other)
        {
            return other != null
                   && ErlagscheinId == other.ErlagscheinId
                   && PaketKey == other.PaketKey
                   && PaketBezeichnung == other.PaketBezeichnung
                   && AccountId == other.AccountId
                   && Status == other.Status
                   && AusgabeZeitpunkt == other.AusgabeZeitpunkt;
        }

        /// <summary>
        /// The pattern match rejects null and objects of other types.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Erlagschein fahrschein && Equals(fahrschein);
        }

        /// <summary>
        /// The hash uses the same fields as Equals. Paket is left out.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ErlagscheinId, PaketKey, PaketBezeichnung, AccountId, Status, AusgabeZeitpunkt);
        }
        #endregion IEquatable
    }
}
