/*
 * Pairs a user group with its permission list and an optional parent of the same type, so a group
 * hierarchy can be carried with its permissions. Equality takes the group and the permission list
 * in order, and ignores Parent. DeepClone copies the whole structure, Parent chain included, so a
 * copy can be edited without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dralelin.AccessControl;

using Briraria;
using Briraria.Diagnostics;

namespace Dralelin.Modules.AccessControl
{
    public sealed class BenutzerGruppeWithBerechtigungen : ICloner<BenutzerGruppeWithBerechtigungen>, IEquatable<BenutzerGruppeWithBerechtigungen>
    {
        /// <summary>
        /// Starts with an empty list, so Equals and DeepClone can use Berechtigungen without a null
        /// check unless a caller sets it to null.
        /// </summary>
        public BenutzerGruppeWithBerechtigungen()
        {
            this.Berechtigungen = new List<Berechtigung>();
        }

        public BenutzerGruppe Gruppe { get; set; }
               
        public List<Berechtigung> Berechtigungen { get; set; }

        public BenutzerGruppeWithBerechtigungen Parent { get; set; }

        public bool Equals(BenutzerGruppeWithBerechtigungen other)
        {
            // Avoid null pointers
            if (other == null) return false;

            // Two null groups count as equal and one null group as unequal; with both set,
            // BenutzerGruppe's own Equals decides.
            var gruppeEquals = (this.Gruppe != null && other.Gruppe != null) ? this.Gruppe.Equals(other.Gruppe) : this.Gruppe == null && other.Gruppe == null;

            Assert.NotNull(this.Berechtigungen, "Berechtigungen");
            Assert.NotNull(other.Berechtigungen, "other.Berechtigungen");

            // SequenceEqual depends on order, so the same permissions in a different order compare
            // unequal.
            return gruppeEquals && this.Berechtigungen.SequenceEqual(other.Berechtigungen, new BerechtigungenEqualityComparer());
        }

        /// <summary>
        /// Compares permissions field by field rather than by reference, so a cloned permission
        /// still matches its source.
        /// </summary>
        private sealed class BerechtigungenEqualityComparer : IEqualityComparer<Berechtigung> {
            public bool Equals(Berechtigung x, Berechtigung y) {
                if (x != null && y != null)
                    return x.Id == y.Id && string.Equals(x.Token, y.Token)
                        && string.Equals(x.AnzeigeName, y.AnzeigeName) && string.Equals(x.Beschreibung, y.Beschreibung)
                        && x.Aktiv == y.Aktiv && x.ParentId == y.ParentId && x.Level == y.Level && string.Equals(x.UIGroup, y.UIGroup);
                // Reached only when at least one argument is null: two nulls are equal, one null
                // is not.
                return x == null && y == null;
            }

            public int GetHashCode(Berechtigung obj) {
                if (obj != null) {
                    Assert.NotNull(obj, "obj");
                    unchecked {
                        // Unchecked, so overflow wraps instead of throwing; with Id hashing to 5,
                        // the first step gives 17 * 31 + 5 = 532.
                        var hash = 17;
                        hash = hash * 31 + obj.Id.GetHashCode();
                        hash = hash * 31 + obj.Token.GetHashCode();
                        hash = hash * 31 + obj.AnzeigeName.GetHashCode();
                        hash = hash * 31 + obj.Beschreibung.GetHashCode();
                        hash = hash * 31 + obj.Aktiv.GetHashCode();
                        hash = hash * 31 + obj.ParentId.GetHashCode();
                        hash = hash * 31 + obj.Level.GetHashCode();
                        hash = hash * 31 + obj.UIGroup.GetHashCode();
                        return hash;
                    }
                }
                // A null permission hashes to 0.
                return 0;
            }
        }

        /// <summary>
        /// Clones each permission, the group and, recursively, every parent up the chain.
        /// </summary>
        public BenutzerGruppeWithBerechtigungen DeepClone()
        {
            return new BenutzerGruppeWithBerechtigungen
            {
                Berechtigungen = this.Berechtigungen.ConvertAll(b => b.DeepClone()),
                Gruppe = this.Gruppe?.DeepClone(),
                Parent = this.Parent?.DeepClone()
            };
        }
    }
}
