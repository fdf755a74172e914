using System;
using MessagePack;

namespace Dralelin.Modules.WL.AusruestungsVerwaltung
{
    /// <summary>
    /// Stellt die Örtlichkeit eines Ausrüstungsitems dar.
    /// </summary>
    [MessagePackObject(false)]
    public sealed class AusruestungsItemOertlichkeit : IEquatable<AusruestungsItemOertlichkeit>
    {
        /// <summary>
        /// Id der Örtlichkeit
        /// </summary>
        [Key(1)]
        public int Id { get; set; }

        /// <summary>
        /// Plz der Örtlichkeit
        /// </summary>
        [Key(2)]
        public string Plz { get; set; }

        /// <summary>
        /// Straße der Örtlichkeit
        /// </summary>
        [Key(3)]
        public string Strasse { get; set; }

        /// <summary>
        /// Hausnummer der Örtlichkeit
        /// </summary>
        [Key(4)]
        public string Hausnummer { get; set; }

        /// <summary>
        /// Adresszusatz der Örtlichkeit
        /// </summary>
        [Key(5)]
        public string Adresszusatz { get; set; }

        /// <summary>
        /// Sonderfall der Örtlichkeit
        /// </summary>
        [Key(6)]
        public string Sonderfall { get; set; }

        /// <summary>
        /// Prüft, ob alle Attribute befüllt wurden.
        /// </summary>
        /// <returns>True, wenn alle Attribute vorhanden</returns>
        public bool OertlichkeitHasValue()
        {
            // All five parts must be non-empty, so an address with an empty Adresszusatz or
            // Sonderfall counts as having no value. The Id is not checked.
            return !string.IsNullOrEmpty(Plz)
                   && !string.IsNullOrEmpty(Strasse)
                   && !string.IsNullOrEmpty(Hausnummer)
                   && !string.IsNullOrEmpty(Adresszusatz)
                   && !string.IsNullOrEmpty(Sonderfall);
        }

        /// <summary>
        /// Prüft auf Wertgleichheit von AusruestungsItemOertlichkeit-Instanzen.
        /// </summary>
        public bool Equals(AusruestungsItemOertlichkeit other) =>
            other != null
            && Id == other.Id
            && Plz == other.Plz
            && Strasse == other.Strasse
            && Hausnummer == other.Hausnummer
            && Adresszusatz == other.Adresszusatz
            && Sonderfall == other.Sonderfall;

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as AusruestungsItemOertlichkeit);

        /// <inheritdoc />
        public override int GetHashCode() => HashCode.Combine(Id, Plz, Strasse, Hausnummer, Adresszusatz, Sonderfall);
    }
}
