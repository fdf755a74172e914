/*
 * A customer area row per tenant, serialized by MessagePack through integer keys 100 to 104 and
 * checked by validation attributes on its fields. Equality and hashing use BereichId, MandantId,
 * Bezeichnung and VertriebsBereich only, so SortOrder, RV and DbOperation never affect whether two
 * instances match. DeepClone copies every property, the inherited RV and DbOperation included. The
 * == and != operators route through the default comparer, so they follow the same rule and handle
 * nulls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Dralelin.Infrastructure;

using Briraria;
using Briraria.Domain.Annotations;

using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.AccessControl {
    [MessagePackObject]
    public sealed class BvVtsKundenBereich : DbEntity, ICloner<BvVtsKundenBereich>, IEquatable<BvVtsKundenBereich> {
        [Key(100)]
        public int MandantId { get; set; }

        /// <summary>
        /// Must hold 1 to 10 characters.
        /// </summary>
        [LocalizedRequired]
        [LocalizedStringLength(10, MinimumLength = 1)]
        [Display(Name = "ID")]
        [Key(101)]
        public string BereichId { get; set; }

        /// <summary>
        /// Must hold 2 to 250 characters.
        /// </summary>
        [LocalizedRequired]
        [LocalizedStringLength(250, MinimumLength = 2)]
        [Display(Name = "Bezeichnung")]
        [Key(102)]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Accepted range is 0 through 999999.
        /// </summary>
        [LocalizedRequired]
        [Display(Name = "Sortierung")]
        [LocalizedRange(0, 999999)]
        [Key(103)]
        public int SortOrder { get; set; }

        [Key(104)]
        public string VertriebsBereich { get; set; }

        /// <summary>
        /// For BereichId "A1" and MandantId 3 this yields "BvVtsKundenBereich; BereichId=A1;
        /// MandantId=3;".
        /// </summary>
        public override string ToString() {
            return $"{this.GetType().Name}; BereichId={this.BereichId}; MandantId={this.MandantId};";
        }

        /// <summary>
        /// Every property is a string or a value type, so copying each one is enough for an
        /// independent copy.
        /// </summary>
        public BvVtsKundenBereich DeepClone() {
            return new BvVtsKundenBereich {
                BereichId = this.BereichId,
                Bezeichnung = this.Bezeichnung,
                MandantId = this.MandantId,
                DbOperation = this.DbOperation,
                SortOrder = this.SortOrder,
                VertriebsBereich = this.VertriebsBereich,
                RV = this.RV
            };
        }

        /// <summary>
        /// A null or an object of another type gives false through the pattern match.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is BvVtsKundenBereich bvVtsKundenBereich && this.BereichId == bvVtsKundenBereich.BereichId
                && this.MandantId == bvVtsKundenBereich.MandantId
                && this.Bezeichnung == bvVtsKundenBereich.Bezeichnung && this.VertriebsBereich == bvVtsKundenBereich.VertriebsBereich;
        }

        public bool Equals(BvVtsKundenBereich other) {
            return Equals((object)other);
        }

        /// <summary>
        /// Combines the same four fields Equals compares, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode() {
            return HashCode.Combine(this.BereichId, this.MandantId, this.Bezeichnung, this.VertriebsBereich);
        }

        public static bool operator==(BvVtsKundenBereich left, BvVtsKundenBereich right) {
            // The default comparer returns true for two nulls and false for one null, and calls
            // Equals otherwise.
            return EqualityComparer<BvVtsKundenBereich>.Default.Equals(left, right);
        }

        public static bool operator !=(BvVtsKundenBereich left, BvVtsKundenBereich right) {
            return !(left == right);
        }
    }
}
