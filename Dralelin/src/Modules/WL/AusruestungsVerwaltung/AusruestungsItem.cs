/*
 * Describes one equipment item for MessagePack transport and gives it value semantics. Equals
 * compares every stored property, and GetHashCode combines the same ones, so equal items hash
 * alike. The location is compared through object.Equals: two null locations match, and otherwise
 * the location type's own Equals decides. DeepClone copies all eight keyed properties and builds a
 * new location object.
 */
namespace Dralelin.Modules.WL.AusruestungsVerwaltung;

using Briraria;
using MessagePack;

using System.Diagnostics.CodeAnalysis;

/// <summary>
/// With false, MessagePack writes properties by their integer Key attributes instead of by name, so
/// renumbering a Key breaks reading data serialized earlier.
/// </summary>
[SuppressMessage("Design", "CA1052:Statische Klassen sollten static sein.", Justification = "WCF-Serialisierung")]
[MessagePackObject(false)]
public sealed class AusruestungsItem : ICloner<AusruestungsItem>, IEquatable<AusruestungsItem>
{
	/// <summary>
	/// This is the prefix of EquipmentId, so Systemkennzeichnung "A1" and GeraeteCode "42" give
	/// "WL-A1-42".
	/// </summary>
	public const string WLIdentifier = "WL";

	[Key(1)]
	public int Id { get; set; }

	[Key(2)]
	public string? Seriennummer { get; set; }

	[Key(3)]
	public string? Beschreibung { get; set; }

	[Key(4)]
	public string? GeraeteCode { get; set; }

	[Key(5)]
	public string? Systemkennzeichnung { get; set; }

	[Key(6)]
	public bool Aktiv { get; set; }

	/// <summary>
	/// Starts as an empty location, so a newly built item has a non-null Oertlichkeit, while
	/// DeepClone still handles the null case.
	/// </summary>
	[Key(7)]
	public AusruestungsItemOertlichkeit? Oertlichkeit { get; set; } = new();

	[Key(8)]
	public int GruppeId { get; set; }

    /// <summary>
    /// Derived and never serialized. Example: Systemkennzeichnung "A1" and GeraeteCode "42" give
    /// "QUARANIA-A1-42". A null part leaves an empty segment, as in "QUARANIA--42".
    /// </summary>
    [IgnoreMember, System.Xml.Serialization.XmlIgnore]
    public string? EquipmentId => $"{WLIdentifier}-{this.Systemkennzeichnung}-{this.GeraeteCode}";

	public AusruestungsItem DeepClone()
	{
		// Oertlichkeit is rebuilt field by field rather than shared, so changing the clone's
		// location does not alter the source item.
		return new AusruestungsItem
		{
			Aktiv = this.Aktiv,
			Beschreibung = this.Beschreibung,
			GeraeteCode = this.GeraeteCode,
			Id = this.Id,
			Systemkennzeichnung = this.Systemkennzeichnung,
			Seriennummer = this.Seriennummer,
			Oertlichkeit = this.Oertlichkeit == null ? null : new AusruestungsItemOertlichkeit
			{
				Id = this.Oertlichkeit.Id,
				Adresszusatz = this.Oertlichkeit.Adresszusatz,
				Hausnummer = this.Oertlichkeit.Hausnummer,
				Plz = this.Oertlichkeit.Plz,
				Sonderfall = this.Oertlichkeit.Sonderfall,
				Strasse = this.Oertlichkeit.Strasse,
			},
			GruppeId = this.GruppeId
		};
	}

	/// <summary>
	/// Prüft auf Wertgleichheit von AusruestungsItem-Instanzen. Die abgeleitete EquipmentId wird
	/// nicht verglichen.
	/// </summary>
	public bool Equals(AusruestungsItem? other) =>
		other != null
		&& this.Id == other.Id
		&& this.Seriennummer == other.Seriennummer
		&& this.Beschreibung == other.Beschreibung
		&& this.GeraeteCode == other.GeraeteCode
		&& this.Systemkennzeichnung == other.Systemkennzeichnung
		&& this.Aktiv == other.Aktiv
		&& Equals(this.Oertlichkeit, other.Oertlichkeit)
		&& this.GruppeId == other.GruppeId;

	/// <inheritdoc />
	public override bool Equals(object? obj) => this.Equals(obj as AusruestungsItem);

	/// <inheritdoc />
	public override int GetHashCode()
		=> HashCode.Combine(
			this.Id,
			this.Seriennummer,
			this.Beschreibung,
			this.GeraeteCode,
			this.Systemkennzeichnung,
			this.Aktiv,
			this.Oertlichkeit,
			this.GruppeId);
}
