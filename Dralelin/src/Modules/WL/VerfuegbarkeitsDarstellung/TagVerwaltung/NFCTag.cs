/*
 * A MessagePack-serializable NFC tag record with creator account, location, coordinates, texts, an
 * active flag and line and stop details. Equality and hashing cover the creator, the creation
 * date, the location and the text fields, but not the line, direction or stop fields. So two tags
 * that differ only in those fields count as equal. ToString gives a three-line label.
 */
using System;
using Dralelin.Infrastructure.Database;
using Dralelin.WL.Haltestellen;
using MessagePack;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.TagVerwaltung
{
    [MessagePackObject]
    /// <summary>
    /// Aktuell wird eine 1:1 Beziehung in der MSSQL realisiert, 
    /// bei der Implementierung anderer DBs muss die Abfrage aus dem Projekt Modules.Wl.VerfuegbarkeitsDarstellung.Database Datenbankprovider .../SelectNFCTag.resx an die entsprechende DB angepasst werden.
    /// </summary>
    public sealed class NFCTag : DbEntity, IEquatable<NFCTag>
    {
        /// <summary>
        /// Keys 2 through 17 fix each property's position in the serialized array, so renumbering
        /// them breaks data already serialized.
        /// </summary>
        [Key(2)]
        public string TagId { get; set; }

        [Key(3)]
        /// <summary>
        /// Gibt die AccountId des Erstellers an, da dieser ggf. die Autorisierung zum Löschen hat
        /// </summary>
        public int AccountId { get; set; }

        [Key(4)]
        public DateTime ErzeugungsDatum { get; set; }

        [Key(5)]
        public WlHaltestellenStandort Standort
        {
            get;
            set;
        }

        [Key(6)]
        public double? Longitude
        {
            get;
            set;
        }

        [Key(7)]
        public double? Latitude
        {
            get;
            set;
        }

        [Key(8)]
        public string Anmerkung { get; set; }

        [Key(9)]
        public string Zusatztext { get; set; }

        [Key(10)]
        public string HastusStandortIdentifier { get; set; }

        [Key(11)]
        public bool Aktiv { get; set; }

        [Key(12)]
        public int? LinieId { get; set; }

        [Key(13)]
        public WLRichtung? Richtung { get; set; }

        [Key(14)]
        public int? HaltestelleId { get; set; }

        [Key(15)]
        public string Linie { get; set; }

        [Key(16)]
        public string Haltestelle { get; set; }

        [Key(17)]
        public string Fahrtrichtung { get; set; }

        #region Equality

        /// <inheritdoc />
        public bool Equals(NFCTag other)
        {
            // String fields compare case-insensitively, and Latitude and Longitude count as equal
            // when both are null. LinieId, Richtung, HaltestelleId, Linie, Haltestelle and
            // Fahrtrichtung are not compared. Standort is compared with the == operator of its
            // type.
            return other != null &&
                   AccountId == other.AccountId
                   && string.Equals(TagId, other.TagId, StringComparison.OrdinalIgnoreCase)
                   && ErzeugungsDatum == other.ErzeugungsDatum
                   && Standort == other.Standort
                   && Longitude == other.Longitude
                   && Latitude == other.Latitude
                   && string.Equals(Anmerkung, other.Anmerkung, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(Zusatztext, other.Zusatztext, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(HastusStandortIdentifier, other.HastusStandortIdentifier, StringComparison.OrdinalIgnoreCase)
                   && Aktiv == other.Aktiv;
        }

        /// <summary>
        /// An argument of any other type becomes null through as, so the result is false.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as NFCTag);

        /// <summary>
        /// Hashes the same fields that Equals uses. Strings are hashed case-insensitively.
        /// </summary>
        public override int GetHashCode()
        {
            var result = new HashCode();
            result.Add(AccountId);
            result.Add(TagId, StringComparer.OrdinalIgnoreCase);
            result.Add(ErzeugungsDatum);
            result.Add(Standort);
            result.Add(Longitude);
            result.Add(Latitude);
            result.Add(Anmerkung, StringComparer.OrdinalIgnoreCase);
            result.Add(Zusatztext, StringComparer.OrdinalIgnoreCase);
            result.Add(HastusStandortIdentifier, StringComparer.OrdinalIgnoreCase);
            result.Add(Aktiv);

            return result.ToHashCode();
        }
        #endregion

        /// <inheritdoc />
        public override string ToString()
        {
            // With Linie "13", Fahrtrichtung "A", Haltestelle "B" and TagId "T1", the lines are
            // "13-A-B", "(T1)" and the HastusStandortIdentifier; null parts appear as empty text.
            return $"{Linie}-{Fahrtrichtung}-{Haltestelle}"
                   + Environment.NewLine + "(" + TagId + ")"
                   + Environment.NewLine + HastusStandortIdentifier;
        }
    }
}
