/*
 * One choosable entry of a selection task, equal to another when the ids match and the values
 * match ignoring case.
 */
namespace Dralelin.WL.Taetigkeiten;

using System;
using Dralelin;
using Briraria;
using MessagePack;

[MessagePackObject]
public class AufgabeSelectionEintrag:DbEntity,IEquatable<AufgabeSelectionEintrag>,ICloner<AufgabeSelectionEintrag>
{
	/// <summary>
	/// Keys start at 2 because the base entity uses 0 and 1.
	/// </summary>
	[Key(2)]
	public Int32 Id { get; set; }
	[Key(3)]
	public string Wert { get; set; }
	[Key(4)]
	public Int32 SortOrder { get; set; }
	[Key(5)]
	public Int32 TaetigkeitAufgabeId { get; set; }

	public AufgabeSelectionEintrag DeepClone()
	{ 
		// The clone gets the base constructor's row version and Update operation, not those of the
		// source.
		return new AufgabeSelectionEintrag()
		{
			Id = this.Id,
			Wert = this.Wert,
			SortOrder = this.SortOrder
		};
	}

	#region Implement IEquatable<AufgabeSelectionEintrag>
		public bool Equals(AufgabeSelectionEintrag other)
		{
			return other != null &&
				   Id == other.Id &&
				   string.Equals(Wert,other.Wert,StringComparison.OrdinalIgnoreCase);
		}
		public override bool Equals(object obj) => Equals(obj as AufgabeSelectionEintrag);
		public override int GetHashCode() => HashCode.Combine(Id,Wert == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Wert));
	#endregion
}
