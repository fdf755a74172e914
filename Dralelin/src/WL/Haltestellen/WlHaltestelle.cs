using System;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Haltestellen
{
    /// <summary>
    /// Grunddefinition einer Haltestelle.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: false)]
    public class WlHaltestelle : IEquatable<WlHaltestelle>, ICloner<WlHaltestelle>
    {
        /// <summary>
        /// Autoincrementierende globale Identifikator.
        /// </summary>
        [Key(0)]
        public int HaltestellenId { get; set; }

        /// <summary>
        /// Eindeutiger Haltestellenname, besteht in der Regel aus Haltestellenname und Ortsname.
        /// Die Bezeichnung wird vom Kunden an aufgesucht und muss daher sinnvoll und verständig sein.
        /// Sollte im Netzplan mehrere Haltestellen existieren, welche die selbe Bezeichnung haben sollte die Rundung der Entfernungsmatrix und die Haltestellensuchen dringend überarbeitet werden.
        /// </summary>
        [Key(1)]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Latitude entspricht dem Breitengrad, wird benötigt um die Haltestellen auf der Koordinatenkarte an der korreketen Position darstellen zu können.
        /// </summary>
        [Key(2)]
        public double? Latitude { get; set; }

        /// <summary>
        /// Longitude entspricht dem Längengrad, wird benötigt um die Haltestellen auf der Koordinatenkarte an der korrekten Position darstellen zu können.
        /// </summary>
        [Key(3)]
        public double? Longitude { get; set; }

        #region ICloner

        /// <summary>
        /// All fields are values or strings, so a flat copy is a full clone.
        /// </summary>
        public WlHaltestelle DeepClone()
        {
            return new WlHaltestelle()
                   {
                       HaltestellenId = HaltestellenId,
                       Bezeichnung = Bezeichnung,
                       Latitude = Latitude,
                       Longitude = Longitude,
                   };
        }

        #endregion ICloner

        #region IEquatable
        /// <summary>
        /// Vergleicht, ob die Felder die sich auf die Identifikation und Eigenschaften der Haltestelle bezieht sich derzeit übereinstimmt.
        /// </summary>
        /// <param name="other">Die zu vergleichende Haltestelle</param>
        /// <returns><c>true</c> wenn eine Übereinstimmung vorliegt und sonst <c>false</c>.</returns>
        public bool Equals(WlHaltestelle other)
        {
            // Bezeichnung is compared ignoring case, so two stops whose names differ only in case
            // are equal. The coordinates must match exactly, and two null coordinates also match.
            return other is not null
                   && HaltestellenId == other.HaltestellenId
                   && string.Equals(Bezeichnung, other.Bezeichnung, StringComparison.OrdinalIgnoreCase)
                   && Latitude == other.Latitude
                   && Longitude == other.Longitude;
        }

        /// <summary>
        /// Prüft ob das als Parameter übergebene Objekt <see langword="Type(WlHaltestelle)"/> ist und gibt bei einer Typübereinstimmung das Ergebnis einer <see cref="WlHaltestelle.Equals(DralelinCore.WlHaltestelle)"/> zurück.
        /// </summary>
        /// <param name="obj">Das zu prüfendes <see langword="Object"/> instanz.</param>
        /// <returns>true, wenn <see cref="WlHaltestelle.Equals(DralelinCore.WlHaltestelle)"/> <paramref name="obj"/> entspricht. Andernfalls <c>false</c>.</returns>
        public override bool Equals(object obj) => Equals(obj as WlHaltestelle);

        /// <summary>
        /// The name is hashed with the same case-insensitive comparer used in Equals, so equal
        /// stops hash alike. A null name contributes 0.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(HaltestellenId, Bezeichnung == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Bezeichnung), Latitude, Longitude);

        #endregion IEquatable

        /// <summary>
        /// This returns the name, which is null if no name is set.
        /// </summary>
        public override string ToString() => Bezeichnung;
    }
}
