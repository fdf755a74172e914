/*
 * Database entity carrying a code and a description, where the code type is also the id type of
 * the base. Equality and hashing rest on the code and the runtime type only; the description plays
 * no part.
 */
namespace Dralelin;

using MessagePack;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using KeyAttribute = MessagePack.KeyAttribute;

[MessagePackObject]
public abstract class CodeLongTextDbEntity<TCode>:DbEntity<TCode>,IEquatable<CodeLongTextDbEntity<TCode>>
{
	/// <summary>
	/// Keys start at 100 so they stay clear of the base entity's MessagePack keys 0 and 1.
	/// NotMapped keeps the property out of the database mapping.
	/// </summary>
	[Key(100)]
	[NotMapped]
	public TCode Code { get; set; }

	[Key(101)]
	[NotMapped]
	[Display(Name = "Beschreibung")]
	public string Description { get; set; }

	public override string ToString()
	{
		// A null description yields an empty string even when a code is set.
		if (this.Description == null) return String.Empty;
		return this.Code + " - " + this.Description;
	}

	#region Implement IEquatable<CodeLongTextDbEntity<TCode>>
		public override bool Equals(object obj) => Equals(obj as CodeLongTextDbEntity<TCode>);
		public bool Equals(CodeLongTextDbEntity<TCode> other) 
		{
			if (other != null) 
			{ 
				if (GetType() != other.GetType()) return false;
				return this.Code == null ? 
						other.Code == null : 
						this.Code.Equals(other.Code);
			}

			return false;
		}
		public override int GetHashCode() => HashCode.Combine<TCode, Type>(this.Code, this.GetType());
	#endregion Implement IEquatable<CodeLongTextDbEntity<TCode>>
}
