/*
 * Tariff version entity stored in TM_Version and serialized with MessagePack and data contracts;
 * it links a tariff kind, mandant, version number and validity date. Equality, hashing and both
 * operators use the same seven persisted fields, so navigation and computed members never affect
 * whether two versions are equal. The NotMapped members Tarifart, VersionDiff and
 * EnumStatusSelections still carry Key and DataMember attributes. They therefore travel with the
 * serialized object but are not stored in the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.Tarif;

[Table("TM_Version")]
[MessagePackObject]
[DataContract]
public class Version : DbEntity<int>, IEquatable<Version>, ICloner<Version>
{
	/// <summary>
	/// The MessagePack key numbers fix the serialized layout; renumbering one breaks reading data
	/// written with the old number.
	/// </summary>
	[Key(100)]
	[DataMember(Order = 1)]
	public int VersionId { get; set; }

	[Key(101)]
	[DataMember(Order = 2)]
	public int TarifartId { get; set; }

	[Key(102)]
	[DataMember(Order = 3)]
	public int MandantId { get; set; }

	[Key(103)]
	[DataMember(Order = 4)]
	public int VersionNr { get; set; }

	[Key(104)]
	[DataMember(Order = 5)]
	public DateTime GueltigAb { get; set; }

	[Key(105)]
	[DataMember(Order = 6)]
	public string? Bemerkung { get; set; }

	[Key(106)]
	[DataMember(Order = 7)]
	public byte Status { get; set; }

	[Key(107)]
	[DataMember(Order = 8)]
	public string? ExterneReferenzVersion { get; set; }

	[NotMapped]
	[Key(108)]
	[DataMember(Order = 9)]
	public Tarifart? Tarifart { get; set; }

	[NotMapped]
	[Key(109)]
	[DataMember(Order = 10)]
	public VersionDiff? VersionDiff { get; set; }

	[NotMapped]
	[Key(110)]
	[DataMember(Order = 11)]
	public List<StatusArtSelection>? EnumStatusSelections { get; set; }

	/// <summary>
	/// Casting TarifartId to TarifTyp and calling ToString yields the member name, or the number as
	/// text when no member has that value.
	/// </summary>
	[NotMapped]
	[IgnoreMember]
	[XmlIgnore]
	public string EnumBasedTarifartBezeichnung => ((TarifTyp)TarifartId).ToString();

	/// <summary>
	/// Values are stored as a byte in Status; IsInactiv compares Status against Inactiv (0).
	/// </summary>
	public enum VersionStatus : byte
	{
		Inactiv = 0,
		ActivForExport = 1,
		ActivForHistory = 2,
	}

	public override int GetId()
	{
		return VersionId;
	}

	public override void SetId(int id)
	{
		VersionId = id;
	}

	[IgnoreMember]
	public bool IsInactiv => Status == (byte)VersionStatus.Inactiv;

	public override bool Equals(object? obj)
	{
		return Equals(obj as Version);
	}

	public bool Equals(Version? other)
	{
		// ExterneReferenzVersion and the navigation members are left out, so two versions
		// differing only there compare equal. Bemerkung is compared ordinally and
		// case-sensitively.
		return other != null &&
			VersionId == other.VersionId &&
			TarifartId == other.TarifartId &&
			MandantId == other.MandantId &&
			VersionNr == other.VersionNr &&
			GueltigAb == other.GueltigAb &&
			Bemerkung == other.Bemerkung &&
			Status == other.Status;
	}

	/// <summary>
	/// Tarifart is deep-cloned and ExterneReferenzVersion is copied, but VersionDiff and
	/// EnumStatusSelections are not copied and stay null.
	/// </summary>
	public Version DeepClone()
	{
		return new Version()
		{
			VersionId = VersionId,
			TarifartId = TarifartId,
			Tarifart = Tarifart?.DeepClone(),
			MandantId = MandantId,
			VersionNr = VersionNr,
			GueltigAb = GueltigAb,
			Bemerkung = Bemerkung,
			Status = Status,
			ExterneReferenzVersion = ExterneReferenzVersion,
		};
	}

	/// <summary>
	/// Hashes exactly the fields that Equals compares, so equal versions get equal hash codes. A
	/// field added to one method must be added to the other.
	/// </summary>
	public override int GetHashCode()
	{
		HashCode hash = default;

		hash.Add(VersionId);
		hash.Add(TarifartId);
		hash.Add(MandantId);
		hash.Add(VersionNr);
		hash.Add(GueltigAb);
		hash.Add(Bemerkung);
		hash.Add(Status);

		return hash.ToHashCode();
	}

	public static bool operator ==(Version? left, Version? right)
	{
		// The default comparer handles null on either side before calling Equals(Version), so two
		// nulls are equal.
		return EqualityComparer<Version>.Default.Equals(left, right);
	}

	public static bool operator !=(Version? left, Version? right)
	{
		return !(left == right);
	}
}
