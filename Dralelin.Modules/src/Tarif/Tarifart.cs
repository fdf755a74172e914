using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Briraria;
using MessagePack;

namespace Dralelin.Modules.Tarif;

/// <summary>
/// Keys start at 100, presumably to stay clear of keys used by DbEntity; keep new members above
/// 108.
/// </summary>
[Table("TM_Tarifart")]
[MessagePackObject]
[DataContract]
public sealed class Tarifart : DbEntity<int>, IEquatable<Tarifart>, ICloner<Tarifart>
{
	[Key(100)]
	[DataMember(Order = 1)]
	public int TarifartId { get; set; }

	[Key(101)]
	[DataMember(Order = 2)]
	public string? Bezeichnung { get; set; }

	/// <summary>
	/// Durch die Einführung des Solidarmodells und anderer Vertragswerke (bisher nur der Freie Heilfürsorge-Vertrag) 
	/// wurde es notwendig zwischen externen und eigenen Produkten, Tarfen und Leistungsgruppen im SQL-Bereich zu unterscheiden. 
	/// Dieser Unterschied ist für den Benutzer nicht erkennbar und spielt nur im Verarbeitungsprozess eine Rolle.
	/// </summary>
	[Key(102)]
	[DataMember(Order = 3)]
	public bool Extern { get; set; }

	/// <summary>
	/// Hier wird festgelegt, bei welchem Pflegedienstverband die Produkte, die durch diese Tarifart erzeugt werden können, verrechnet werden.
	/// </summary>
	[Key(103)]
	[DataMember(Order = 4)]
	public ushort? PvOrgId { get; set; }

	/// <summary>
	/// Tabelle: SYS_Organisation
	/// Tabellenspalte: OrgaId
	/// Filter: Verknuepfung.OrgaEbeneNr = 8 and Verknuepfung.OrgaKategorieNr = 15 and Schluessel.SchluesselKategorietyp = 1
	/// </summary>
	[Key(104)]
	[DataMember(Order = 5)]
	public byte? PvKeyVersion { get; set; }

	/// <summary>
	/// Bei der Produktgenerierung wird hier vermerkt, welcher Pflegedienst den Tarif erfasst.
	/// </summary>
	[Key(105)]
	[DataMember(Order = 6)]
	public ushort? ErfOrgId { get; set; }

	/// <summary>
	/// Tabelle: SYS_Organisation
	/// Tabellenspalte: OrgaId
	/// Filter: Verknuepfung.OrgaEbeneNr = 8 and Verknuepfung.OrgaKategorieNr = 15 and Schluessel.SchluesselKategorietyp = 1
	/// </summary>
	[Key(106)]
	[DataMember(Order = 7)]
	public byte? ErfKeyVersion { get; set; }

	/// <summary>
	/// Ist in Tarif "FürsorgeTarif" angelegt, für den die Verrechnung bundesweit stattfindet, zugleich der Pflegedienstverbund, 
	/// bei dem die Tarife dann erfasst werden sollen. Das Feld wird für die Ermittelung der ErfOrgId bei der Produktgenerierung verwendet.
	/// </summary>
	[Key(107)]
	[DataMember(Order = 8)]
	public ushort? BundesweiteErfOrgId { get; set; }

	/// <summary>
	/// Tabelle: SYS_Organisation
	/// Tabellenspalte: OrgaId
	/// Filter: Verknuepfung.OrgaEbeneNr = 8 and Verknuepfung.OrgaKategorieNr = 15 and Schluessel.SchluesselKategorietyp = 1
	/// </summary>
	[Key(108)]
	[DataMember(Order = 9)]
	public byte? BundesweiteErfKeyVersion { get; set; }

	/// <summary>
	/// Casts the id straight to the enum, so an id with no matching TarifTyp member yields an
	/// unnamed enum value rather than an error.
	/// </summary>
	[NotMapped]
	[IgnoreMember]
	public TarifTyp TarifTyp => (TarifTyp)TarifartId;

	/// <summary>
	/// Copies TarifartId, Bezeichnung, Extern and all organisation and key-version fields.
	/// </summary>
	public Tarifart DeepClone()
	{
		return new Tarifart()
		{
			TarifartId = TarifartId,
			Bezeichnung = Bezeichnung,
			Extern = Extern,
			PvOrgId = PvOrgId,
			PvKeyVersion = PvKeyVersion,
			ErfOrgId = ErfOrgId,
			ErfKeyVersion = ErfKeyVersion,
			BundesweiteErfOrgId = BundesweiteErfOrgId,
			BundesweiteErfKeyVersion = BundesweiteErfKeyVersion,
		};
	}

	/// <summary>
	/// Compares the name case-insensitively and ignores Extern and the organisation fields other
	/// than PvOrgId. GetHashCode is not overridden here, so these instances should not be used as
	/// hash keys by value.
	/// </summary>
	public bool Equals(Tarifart? other)
	{
		return other != null
			&& TarifartId == other.TarifartId
			&& string.Equals(Bezeichnung, other.Bezeichnung, StringComparison.OrdinalIgnoreCase)
			&& PvOrgId == other.PvOrgId;
	}
}
