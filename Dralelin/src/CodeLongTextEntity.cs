/*
 * Serializable pair of a code and a description, compared and hashed by code and exact runtime
 * type, so two different subclasses with the same code are not equal.
 */
namespace Dralelin;

using Dralelin.Infrastructure;
using MessagePack;
using System;
using System.ComponentModel.DataAnnotations;
using KeyAttribute = MessagePack.KeyAttribute;

[MessagePackObject]
public class CodeLongTextEntity<TCode>:IEquatable<CodeLongTextEntity<TCode>>,ICodeLongTextEntity<TCode>
{
	[Key(0)]
	public TCode Code { get; set; }

	[Key(1)]
	[Display(Name = "Beschreibung")]
	public string Description { get; set; }

	public override string ToString()
	{
		if (this.Description == null) return String.Empty;
		return $"{this.Code} - {this.Description}";
	}

	#region Implement IEquatable<CodeLongTextEntity<TCode>>
		public override bool Equals(object obj) => Equals(obj as CodeLongTextEntity<TCode>);
		public bool Equals(CodeLongTextEntity<TCode> other) 
		{
			if (other != null) 
			{
				if (GetType() != other.GetType())return false;
				// A null code matches only a null code; otherwise the code type's own Equals
				// decides, which for strings is case-sensitive.
				return this.Code == null ? 
						other.Code == null : 
						this.Code.Equals(other.Code);
			}

			return false;
		}
		public override int GetHashCode() => HashCode.Combine<TCode, Type>(this.Code, this.GetType());
	#endregion Implement IEquatable<CodeLongTextEntity<TCode>>
}
