/*
 * Configures, for each pairing of a contract type, a customer type and a KundenRolle, which
 * customer fields must be filled in and which extra items are shown. It is stored as a
 * MessagePack-serializable database row. The three address flags are combined into one derived
 * flag. The two description texts are transient, and neither is serialized or mapped.
 */
using MessagePack;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
[Table("VTS_VertragsArt_VTS_GeschaeftsPartner_Art")]
public sealed class VertragsArtKundenArt : DbEntity
{
	[Key(100)]
	[Column("VertragsArt_Id")]
	public string VertragsArtId { get; set; }

	[Key(101)]
	[Column("KundenArt_Id")]
	public string KundenArtId { get; set; }

	[Key(102)]
	public KundenRolle KundenRolle { get; set; }

	[Key(103)]
	[Column("Mandant_Id")]
	public int MandantId { get; set; }

	[Key(104)]
	[Column("BuchungsKreis_Id")]
	public int BuchungsKreisId { get; set; }

	[Key(105), NotMapped]
	[ForeignKey(nameof(KundenArtId))]
	public KundenArt KundenArt { get; set; }

	[Key(106)]
	public bool AnredeErforderlich { get; set; }
	[Key(107)]
	public bool VornameErforderlich { get; set; }
	[Key(108)]
	public bool NachnameErforderlich { get; set; }
	[Key(109)]
	public bool GeburtsdatumErforderlich { get; set; }
	[Key(110)]
	public bool AnschriftStrasseErforderlich { get; set; }
	[Key(111)]
	public bool AnschriftPostleitzahlErforderlich { get; set; }
	[Key(112)]
	public bool AnschriftOrtErforderlich { get; set; }
	[Key(113)]
	public bool ExterneOrganisationsKennungErforderlich { get; set; }
	[Key(114)]
	public bool FamilienIdSichtbar { get; set; }
	[Key(115)]
	public bool GeschwisterStaffelungSichtbar { get; set; }
	[Key(116)]
	public bool KarteNutzungBerechtigungenSichtbar { get; set; }
	[Key(117)]
	public bool SchuleSichtbar { get; set; }
	[Key(118)]
	public bool AboErstVertragsBeginnSichtbar { get; set; }
	/// <summary>
	/// Nullable, so unlike the other flags this one can stay unset.
	/// </summary>
	[Key(119)]
	public bool? VertreterRolleErforderlich { get; set; }

	[IgnoreMember, NotMapped]
	public bool AnschriftErforderlich
	{
		// True as soon as any one address part is required. For example, requiring only the
		// postcode gives true, and requiring none of street, postcode or city gives false. It is
		// recomputed on every read.
		get => AnschriftStrasseErforderlich
			|| AnschriftPostleitzahlErforderlich
			|| AnschriftOrtErforderlich;
	}

	[IgnoreMember, NotMapped]
	public string? KundenArtBez { get; set; }

	[IgnoreMember, NotMapped]
	public string? KundenRolleBez { get; set; }
}
