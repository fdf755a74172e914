/*
 * Extends the string-code entity with a Buchungskreis id that takes part in equality and hashing,
 * so equal codes in different Buchungskreise stay distinct.
 */
namespace Dralelin;

using MessagePack;
using System;
using System.ComponentModel.DataAnnotations;
using KeyAttribute = MessagePack.KeyAttribute;

[MessagePackObject]
public abstract class BuchungskreisStringCodeLongTextEntity:StringCodeLongTextEntity
{
	[Key(200)]
	[Display(Name = "Buchungskreis Id")]
	public int BuchungsKreisId { get; set; }

	#region Implement IEquatable<BuchungskreisStringCodeLongTextEntity>
	public override bool Equals(object obj) => Equals(obj as BuchungskreisStringCodeLongTextEntity);
		/// <summary>
		/// Two entities are equal only with the same runtime type, the same BuchungsKreisId and
		/// codes that match ignoring case. E.g. codes "A1" and "a1" with ids 1 and 1 are equal, but
		/// with ids 1 and 2 they are not.
		/// </summary>
		public bool Equals(BuchungskreisStringCodeLongTextEntity other)
		{
			if (other != null)
			{
				if (GetType() != other.GetType()) return false;
				return BuchungsKreisId == other.BuchungsKreisId &&
					   String.Equals(Code, other.Code, StringComparison.OrdinalIgnoreCase);
			}

			return false;
		}
		public override int GetHashCode() => HashCode.Combine<int, int, Type>(Code == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Code), BuchungsKreisId, GetType());
	#endregion Implement IEquatable<BuchungskreisStringCodeLongTextEntity>
}
