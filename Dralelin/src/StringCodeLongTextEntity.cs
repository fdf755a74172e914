/*
 * Base for entities with a string code. Equality and hashing ignore case and need the same runtime
 * type, while sorting compares codes case-sensitively by ordinal value.
 */
namespace Dralelin;

using Dralelin.Infrastructure;
using MessagePack;
using System;
using System.Collections.Generic;

[MessagePackObject]
public abstract class StringCodeLongTextEntity:CodeLongTextEntity<string>,IStringCodeLongTextEntity,IEquatable<IStringCodeLongTextEntity>,IComparable,IComparable<IStringCodeLongTextEntity>
{
	#region IComparable

	public int CompareTo(object obj)
	{
		// An argument of another type becomes null and is treated like a null code.
		return CompareTo(obj as StringCodeLongTextEntity);
	}

		public int CompareTo(StringCodeLongTextEntity other)
		{
			// A null code sorts before any other. E.g. "B" sorts before "a" because 'B' is 66 and
			// 'a' is 97.
			return string.CompareOrdinal(Code, other?.Code);
		}

	#endregion

	#region Implement IEquatable<StringCodeLongTextEntity>
		public override bool Equals(object obj) => Equals(obj as StringCodeLongTextEntity);
		public bool Equals(StringCodeLongTextEntity other) 
		{
			if (other != null) 
			{
				if (GetType() != other.GetType()) return false;
				return String.Equals(this.Code, other.Code, StringComparison.OrdinalIgnoreCase);
			}

			return false;
		}
		/// <summary>
		/// Hashes the code with the case-insensitive comparer so that "de" and "DE" hash alike, as
		/// Equals requires.
		/// </summary>
		public override int GetHashCode() => HashCode.Combine<int, Type>(this.Code == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.Code), this.GetType());
		public static bool operator ==(StringCodeLongTextEntity left,StringCodeLongTextEntity right) => EqualityComparer<StringCodeLongTextEntity>.Default.Equals(left, right);
		public static bool operator !=(StringCodeLongTextEntity left,StringCodeLongTextEntity right) => !(left == right);
	#endregion Implement IEquatable<StringCodeLongTextEntity>

	public override string ToString()
	{
		if (Description == null) return String.Empty;
		// Equal code and description (case-sensitive) collapse to the code alone: "DE"/"DE" gives
		// "DE", while "DE"/"Deutschland" gives "DE - Deutschland".
		if (Code == Description) return Code;
		return Code + " - " + Description;
	}
}
