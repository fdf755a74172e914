/*
 * Holds the three integer parts that together identify a contract record and gives them value
 * semantics: equality and hashing both use all three fields, so instances can serve as dictionary
 * or set keys. ToPrimaryKey and FromPrimaryKey convert to and from a key of named columns, and
 * they match values by column name, so the column order in one need not follow the other.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MessagePack;
using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;
using Briraria;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// <para>Composite primary key definition for DB entity type <see cref="VertragKey"/>.</para>
	/// </summary>
	[MessagePackObject]
	public sealed class VertragKey : IEquatable<VertragKey>, ICloner<VertragKey>
	{
		/// <inheritdoc cref="Vertrag.VertragId"/>
		[Key(0)]
		[Display(Name = "Debitornummer")]
		public int VertragId { get; set; }

		/// <inheritdoc cref="Vertrag.MandantId"/>
		[Key(1)]
		[Display(Name = "Mandant Id")]
		public int MandantId { get; set; }

		/// <inheritdoc cref="Vertrag.BuchungskreisId"/>
		[Key(2)]
		[Display(Name = "Buchungskreis Id")]
		public int BuchungskreisId { get; set; }

		/// <summary>
		/// Initializes an instance with of the <see cref="VertragKey"/> class initializing all properties.
		/// </summary>
		public VertragKey()
		{
		}

		/// <summary>
		/// Initializes an instance with of the <see cref="VertragKey"/> class initializing all properties.
		/// </summary>
		public VertragKey(int vertragId, int mandantId, int buchungsKreisId)
		{
			VertragId = vertragId;
			MandantId = mandantId;
			BuchungskreisId = buchungsKreisId;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return $"VertragId={VertragId} MandantId={MandantId} BuchungskreisId={BuchungskreisId}";
		}

		/// <inheritdoc />
		public string ToShortString()
		{
			// Joins the three numbers with no separator: VertragId 12, MandantId 3 and
			// BuchungskreisId 4 give "1234".
			return $"{VertragId}{MandantId}{BuchungskreisId}";
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) return true;
			// Any object that is not a VertragKey becomes null through the as cast, and the typed
			// Equals then returns false.
			return Equals(obj as VertragKey);
		}

		/// <inheritdoc />
		public bool Equals(VertragKey other)
		{
			if (ReferenceEquals(this, other)) return true;
			if (other is null) return false;
			if (VertragId != other.VertragId) return false;
			if (BuchungskreisId != other.BuchungskreisId) return false;
			if (MandantId != other.MandantId) return false;
			return true;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Combines exactly the fields that Equals compares, so equal keys always produce equal
			// hash codes.
			return HashCode.Combine(VertragId, MandantId, BuchungskreisId);
		}

		/// <inheritdoc />
		public SerializeablePrimaryKey ToPrimaryKey()
		{
			// These column names must match the ones FromPrimaryKey reads. Their order differs
			// from the constructor's, which is harmless because values are looked up by name.
			return new SerializeablePrimaryKey( new DataParameter("Vertrag_Id", VertragId), new DataParameter("BuchungsKreis_Id", BuchungskreisId), new DataParameter("Mandant_Id", MandantId));
		}

		/// <inheritdoc />
		public static VertragKey FromPrimaryKey(SerializeablePrimaryKey primaryKey)
		{
			// Only Vertrag_Id is read with GetValue; the Mandant_Id and BuchungsKreis_Id parts are
			// read with GetValueOrDefault.
			return new VertragKey( primaryKey.GetValue<int>("Vertrag_Id") , primaryKey.GetValueOrDefault<int>("Mandant_Id") , primaryKey.GetValueOrDefault<int>("BuchungsKreis_Id") );
		}

		/// <inheritdoc />
		public VertragKey DeepClone()
		{
			return new VertragKey( VertragId, MandantId, BuchungskreisId );
		}

		/// <inheritdoc />
		public static bool operator ==(VertragKey left, VertragKey right)
		{
			// Two nulls compare equal and a null left side never equals a non-null right side; a
			// null right side is left to Equals.
			if (left is null)
				return right is null;
			return left.Equals(right);
		}

		/// <inheritdoc />
		public static bool operator !=(VertragKey left, VertragKey right)
		{
			return !(left == right);
		}
	}
}
