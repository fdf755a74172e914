/*
 * A permission node that MessagePack can serialize and that holds its child permissions as a tree,
 * with a recursive deep copy and value equality. Equals compares the scalar fields (strings
 * ordinally), then matches the children without regard to order, calling Equals again down the
 * tree. GetHashCode hashes the same scalar fields plus the child count, so it stays consistent
 * with Equals. UIGroup is copied by DeepClone but is neither compared nor hashed.
 */
using Briraria;

using MessagePack;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.AccessControl
{
    [MessagePackObject]
    public sealed class Berechtigung : ICloner<Berechtigung>, System.IEquatable<Berechtigung>
    {
        [Key(0)]
        public int Id { get; set; }

        [Key(1)]
        public string Token { get; set; } = default!;

        [Key(2)]
        public string AnzeigeName { get; set; } = default!;

        [Key(3)]
        public string Beschreibung { get; set; } = default!;

        [Key(4)]
        public bool Aktiv { get; set; }

        [Key(5)]
        public int? ParentId { get; set; }

        [Key(6)]
        public int Level { get; set; }

        [Key(7)]
        public bool MobilesTerminalLogin { get; set; }

        [Key(8)]
        public string UIGroup { get; set; } = default!;

        [Key(9)]
        public List<Berechtigung> Children { get; set; } = default!;

        public Berechtigung()
        {
            // A new node starts with an empty list rather than null, so DeepClone and Equals can
            // walk Children right away.
            Children = new List<Berechtigung>();
        }

        public Berechtigung DeepClone()
        {
            // Children are cloned one by one, so the copy shares no list or child node with the
            // original. Strings are shared, which is harmless because they are immutable.
            return new Berechtigung()
            {
                Id = Id,
                Token = Token,
                AnzeigeName = AnzeigeName,
                Beschreibung = Beschreibung,
                Aktiv = Aktiv,
                ParentId = ParentId,
                Level = Level,
                UIGroup = UIGroup,
                MobilesTerminalLogin = MobilesTerminalLogin,
                Children = new List<Berechtigung>(Children.Select(c => c.DeepClone()))
            };
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Berechtigung);
        }

        public bool Equals(Berechtigung other)
        {
            // This goes through the overloaded ==, and the default comparer settles the null case
            // without calling back into this method.
            if (other == null)
            {
                return false;
            }

            var isChildEquals = false;

            var isProcessEquals = other != null
                && Id == other.Id
                && string.Equals(Token, other.Token, StringComparison.Ordinal)
                && string.Equals(AnzeigeName, other.AnzeigeName, StringComparison.Ordinal)
                && string.Equals(Beschreibung, other.Beschreibung, StringComparison.Ordinal)
                && Aktiv == other.Aktiv
                && ParentId == other.ParentId
                && MobilesTerminalLogin == other.MobilesTerminalLogin
                && Level == other.Level;

            // Counts own children that have an equal child in the other list and requires both
            // lists to have the same number of children.
            if (isProcessEquals && Children != null && other.Children != null)
            {
                var equalCount = 0;
                // A child counts when any child in the other list equals it. For example, own [A,
                // B] against other [B, A] gives equalCount 2 with matching counts, so the lists
                // are equal.
                Children.ForEach(child => 
                {
                    if (other.Children.Any(oc => child.Equals(oc)))
                    {
                        equalCount++;
                    }
                });
                isChildEquals = Children.Count == equalCount && Children.Count == other.Children.Count;
            }
            else
            {
                // This branch is also reached when the fields differ. The result is then false
                // anyway, because isProcessEquals is false.
                isChildEquals = Children == null && other.Children == null;
            }

            return isProcessEquals && isChildEquals;
        }

        /// <summary>
        /// Combines the fields that Equals compares and the number of children, so equal objects
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Only Children?.Count is hashed, not the children themselves, so reordered children
            // still hash alike, as Equals requires.
            var hash = new HashCode();
            hash.Add(Id);
            hash.Add(Token);
            hash.Add(AnzeigeName);
            hash.Add(Beschreibung);
            hash.Add(Aktiv);
            hash.Add(ParentId);
            hash.Add(Level);
            hash.Add(MobilesTerminalLogin);
            hash.Add(Children?.Count);
            return hash.ToHashCode();
        }

        public static bool operator ==(Berechtigung berechtigung1, Berechtigung berechtigung2)
        {
            // The default comparer treats two nulls as equal and one null as unequal, and
            // otherwise calls Equals(Berechtigung).
            return EqualityComparer<Berechtigung>.Default.Equals(berechtigung1, berechtigung2);
        }

        public static bool operator !=(Berechtigung berechtigung1, Berechtigung berechtigung2)
        {
            return !(berechtigung1 == berechtigung2);
        }
    }
}
