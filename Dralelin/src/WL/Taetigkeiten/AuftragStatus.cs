/*
 * Records whether an order was viewed or rejected and the reason, with value equality and deep
 * cloning; it is not a database entity.
 */
namespace Dralelin.WL.Taetigkeiten;

using Briraria;
using System;
using MessagePack;

[MessagePackObject(keyAsPropertyName: true)]
public sealed class AuftragStatus:IEquatable<AuftragStatus>,ICloner<AuftragStatus>
{
	public Int32 AuftragId { get; set; }
	public Boolean AuftragAngesehen { get; set; }
	public Boolean AuftragAbgelehnt { get; set; }
	public string AblehnungsKommentar { get; set; }

	#region Implement IClonable

	/// <summary>
	/// The comment is compared ignoring case, and the hash adds it ignoring case too.
	/// </summary>
	public bool Equals(AuftragStatus other)
	{
		// Two null comments are equal; a null comment and an empty one are not.
		return (other != null) && 
			(AuftragId==other.AuftragId) &&
			(AuftragAngesehen == other.AuftragAngesehen) && 
			(AuftragAbgelehnt == other.AuftragAbgelehnt) && 
			string.Equals(AblehnungsKommentar, other.AblehnungsKommentar, StringComparison.OrdinalIgnoreCase);
	}
		public override bool Equals(object obj) => Equals(obj as AuftragStatus);

		public AuftragStatus DeepClone()
	{
		// The comment string is shared, since strings are immutable.
		return new AuftragStatus
		{
			AuftragId = this.AuftragId,
			AuftragAngesehen = this.AuftragAngesehen,
			AuftragAbgelehnt = this.AuftragAbgelehnt,
			AblehnungsKommentar = this.AblehnungsKommentar
		};

	}

		public override int GetHashCode()
		{
			var hashCode = new HashCode();
			hashCode.Add(AuftragId);
			hashCode.Add(AuftragAngesehen);
			hashCode.Add(AuftragAbgelehnt);
			// Passing the comparer makes "OK" and "ok" add the same value, matching Equals.
			hashCode.Add(AblehnungsKommentar, StringComparer.OrdinalIgnoreCase);
			return hashCode.ToHashCode();
		}

	#endregion
}
