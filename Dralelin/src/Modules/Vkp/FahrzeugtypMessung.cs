using System;
using System.Collections.Generic;
using Briraria;
using Briraria.Domain;

namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Stellt einen Fahrzeugtyp dar.
    /// </summary>
    public sealed class FahrzeugtypMessung : DbEntity, IEquatable<FahrzeugtypMessung>, ICloner<FahrzeugtypMessung>
    {
        /// <summary>
        /// Gets or sets die Id des Fahrzeugtyps.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        ///  Gets or sets die Bezeichnung.
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Gets or sets die maximale Höhe.
        /// </summary>
        public double MaxHöhe { get; set; }

        /// <summary>
        /// Gets or sets die maximale Breite.
        /// </summary>
        public double MaxBreite { get; set; }

        /// <summary>
        /// Gets or sets die maximale Länge.
        /// </summary>
        public double MaxLänge { get; set; }

        /// <summary>
        /// Gets or sets Überschreitungen, die der FahrzeugTyp kennt.
        /// </summary>
        public List<Überschreitung> Überschreitungen { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FahrzeugtypMessung"/> class.
        /// </summary>
        public FahrzeugtypMessung()
        {
            // Starts with an empty list so that DeepClone and Equals can iterate it without a null
            // check.
            Überschreitungen = new List<Überschreitung>();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return Bezeichnung;
        }

        /// <inheritdoc/>
        public FahrzeugtypMessung DeepClone()
        {
            var deepCopy = new FahrzeugtypMessung
            {
                Id = Id,
                Bezeichnung = Bezeichnung,
                MaxBreite = MaxBreite,
                MaxHöhe = MaxHöhe,
                MaxLänge = MaxLänge,
                RV = RV,
                Überschreitungen = new List<Überschreitung>()
            };
            // Each Überschreitung is copied as a new object, but Quader is a class and is assigned
            // by reference. The copies therefore share the box.
            foreach (var überschreitung in Überschreitungen)
            {
                deepCopy.Überschreitungen.Add(new Überschreitung
                {
                    Ausgeblendet = überschreitung.Ausgeblendet,
                    Id = überschreitung.Id,
                    Quader = überschreitung.Quader,
                    RelevanterMesswert = überschreitung.RelevanterMesswert,
                    SortierungIndex = überschreitung.SortierungIndex,
                    ÜberschreitungsTyp = überschreitung.ÜberschreitungsTyp
                });
            }
            return deepCopy;
        }

        /// <inheritdoc />
        public bool Equals(FahrzeugtypMessung other)
        {
            // other is not checked for null, so Equals(null) throws. Neither Überschreitungen list
            // may be null.
            if (other.Überschreitungen.Count != Überschreitungen.Count)
            {
                return false;
            }

            foreach (var überschreitung in Überschreitungen)
            {
                // Matches by Id rather than position, so order does not matter. With duplicate Ids
                // in other, only the first match is ever compared.
                Überschreitung überschreitung1 = other.Überschreitungen.Find((x) => x.Id == überschreitung.Id);
                if (überschreitung1 == null || !überschreitung1.Equals(überschreitung))
                {
                    return false;
                }
            }

            // Id and RV are not compared, so two types with different Ids but the same content are
            // equal. The doubles are compared exactly, with no tolerance.
            return
                string.Equals(other.Bezeichnung,
                        Bezeichnung)
                && other.MaxLänge == MaxLänge
                && other.MaxHöhe == MaxHöhe
                && other.MaxBreite == MaxBreite;
        }
    }
}
