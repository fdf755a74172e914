/*
 * Represents an order group whose identity for ==, Equals and hashing is GruppenNummer alone,
 * compared ordinally. An instance also serves as an IEqualityComparer for other groups through the
 * same rules. HasEqualId is stricter, since it also requires matching Mitarbeiter lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dralelin.Modules.DatenBroadcaster;

using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Order group; ==, Equals and the hash use only GruppenNummer.
    /// </summary>
    public sealed class AuftragsGruppe : IEqualityComparer<AuftragsGruppe>, ICloner<AuftragsGruppe>, IDatenBroadcasterEntity
    {
        public string GruppenNummer { get; set; }
        public int MinimalAnzahl { get; set; }
        public List<Mitarbeiter> Mitarbeiter { get; set; }
        public DateTime? SynchronizationsZeitpunkt { get; set; }
        public int MandantId { get; set; }

        public AuftragsGruppe DeepClone()
        {
            // Each Mitarbeiter is cloned into a new list, and null elements stay null.
            return new AuftragsGruppe
            {
                GruppenNummer = GruppenNummer,
                MinimalAnzahl = MinimalAnzahl,
                Mitarbeiter = Mitarbeiter?.Select(mitarb => mitarb?.DeepClone()).ToList()
            };
        }

        public bool Equals(AuftragsGruppe gruppe1, AuftragsGruppe gruppe2)
        {
            // The parameters are compared and this instance is ignored.
            return gruppe1 == gruppe2;
        }

        public override bool Equals(object obj)
        {
            return this == obj as AuftragsGruppe;
        }

        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        /// <summary>
        /// The hash comes from the GruppenNummer of the parameter, matching equality.
        /// </summary>
        public int GetHashCode(AuftragsGruppe obj)
        {
            var hashCode = 1646073279;
            // The ordinal string hash matches the ordinal string == used for equality.
            hashCode = hashCode * -1521134295 + (obj?.GruppenNummer?.GetHashCode(StringComparison.Ordinal) ?? 0);
            return hashCode;
        }

        /// <summary>
        /// Both GruppenNummer and the Mitarbeiter order must match. An entity of another type
        /// returns false instead of throwing.
        /// </summary>
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            // Mitarbeiter lists are compared element by element, so two separate lists with equal
            // content match.
            return entity is AuftragsGruppe gruppe && gruppe.GruppenNummer == GruppenNummer
                && (gruppe.Mitarbeiter == Mitarbeiter || (gruppe.Mitarbeiter != null && Mitarbeiter != null && gruppe.Mitarbeiter.SequenceEqual(Mitarbeiter)));
        }

        public static bool operator ==(AuftragsGruppe gruppe1, AuftragsGruppe gruppe2)
        {
            // Two groups that both have a null GruppenNummer compare equal.
            return gruppe1?.GruppenNummer == gruppe2?.GruppenNummer;
        }

        public static bool operator !=(AuftragsGruppe gruppe1, AuftragsGruppe gruppe2)
        {
            return !(gruppe1 == gruppe2);
        }
    }
}
