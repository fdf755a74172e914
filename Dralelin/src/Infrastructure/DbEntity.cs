using System;
using MessagePack;

namespace Dralelin.Infrastructure
{
    /// <summary>
    /// Code und LongText mit string.
    /// Wir setzen keine Vererbung auf Code/Lkz, weil wir keinen Index auf eine abtestbare Spalte wollen
    /// (wir haben keine Möglichkeit wenn wir eine Lkz vererben haben alle gäige Testfälle dafür zu kontrollieren,
    /// weil ein Grund sein kann dass es bereits Einträge gibt die bereits zuviele Zeichen haben, und diese in der Tabelle
    /// noch unverändert vorkommen.
    /// </summary>
    public interface IStringCodeLongTextEntity : ICodeLongTextEntity<string>, IEquatable<IStringCodeLongTextEntity>, IComparable, IComparable<IStringCodeLongTextEntity>
	{
        /// <summary>
        /// Any object that is not an IStringCodeLongTextEntity becomes null and so compares as
        /// ordinal against a null code.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            return ((IComparable<IStringCodeLongTextEntity>) this).CompareTo(obj as IStringCodeLongTextEntity);
        }
        int IComparable<IStringCodeLongTextEntity>.CompareTo(IStringCodeLongTextEntity other)
        {
            // Ordinal and case sensitive, unlike Equals, which ignores case. So "a" and "A" are
            // equal yet do not compare as 0.
            return string.CompareOrdinal(Code, other?.Code);
        }

        bool IEquatable<IStringCodeLongTextEntity>.Equals(IStringCodeLongTextEntity other)
        {
            if (other != null)
            {
                // Entities of different runtime types are never equal, even when their codes
                // match.
                if (GetType() != other.GetType())
                {
                    return false;
                }

                return string.Equals(Code, other.Code, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }
    }

    /// <summary>
    /// Code, und LongText mit string
	/// Wir setzen keine Vererbung auf Code/Lkz, weil wir keinen Index auf eine abtestbare Spalte wollen
	/// (wir haben keine Möglichkeit wenn wir eine Lkz vererben haben alle gäige Testfälle dafür zu kontrollieren,
	/// weil ein Grund sein kann dass es bereits Einträge gibt die bereits zuviele Zeichen haben, und diese in der Tabelle
	/// noch unverändert vorkommen.
    /// </summary>
    public abstract class StringCodeLongTextDbEntity : DbEntity<string>, IStringCodeLongTextEntity
    {
        /// <summary>
        /// Excluded from MessagePack; derived types must serialise these values themselves.
        /// </summary>
        [IgnoreMember]
        public abstract string Code { get; set; }
        [IgnoreMember]
        public abstract string Description { get; set; }

        public override string ToString()
        {
            // A null description gives an empty string, even when a code is set.
            if (this.Description == null)
            {
                return string.Empty;
            }
            if (Code == Description)
            {
                return Code;
            }
            return $"{Code} - {Description}";
        }

        /// <summary>
        /// Any object that is not a StringCodeLongTextDbEntity becomes null and so gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return Equals(other as StringCodeLongTextDbEntity);
        }

        #region IEquatable<StringCodeLongText>

        public bool Equals(StringCodeLongTextDbEntity other)
        {
            if (other != null)
            {
                if (GetType() != other.GetType())
                {
                    return false;
                }

                return string.Equals(Code, other.Code, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

        /// <summary>
        /// == Operator
        /// </summary>        
        public static bool operator ==(StringCodeLongTextDbEntity left, StringCodeLongTextDbEntity right)
        {
            // The default comparer handles nulls and then calls the overridden Equals, so two
            // nulls are equal.
            return System.Collections.Generic.EqualityComparer<StringCodeLongTextDbEntity>.Default.Equals(left, right);
        }

        /// <summary>
        /// != Operator
        /// </summary>
        public static bool operator !=(StringCodeLongTextDbEntity left, StringCodeLongTextDbEntity right)
        {
            return !(left == right);
        }
        #endregion

        public override int GetHashCode()
        {
            // The hash includes the runtime type and uses the same case-insensitive comparer as
            // Equals, so equal entities hash alike. Example: "ab" and "AB" of one type get the
            // same hash.
            return HashCode.Combine(Code == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Code), GetType());
        }
    }
}
