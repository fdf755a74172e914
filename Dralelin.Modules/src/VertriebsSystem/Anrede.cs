using Dralelin.Infrastructure;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using static Dralelin.Infrastructure.Constants;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Anrede
/// </summary>
[Table("VTS_Anrede")]
[MessagePackObject]
public sealed class Anrede : StringCodeLongTextDbEntity, ICloneable<Anrede> {
	/// <summary>
	/// Anrede-ID
	/// </summary>
	[LocalizedStringLength(4, MinimumLength = 1)]
	[LocalizedRequired]
	[Display(Name = "Anrede ID")]
	[Key(201)]
	[Column("Anrede_Id")]
	public string AnredeId { get; set; } = string.Empty;

	/// <summary>
	/// Bezeichnung
	/// </summary>
	[LocalizedStringLength(50, MinimumLength = 2)]
	[LocalizedRequired]
	[Display(Name = "Bezeichnung")]
	[Key(202)]
	public string Bezeichnung { get; set; } = string.Empty;

	/// <summary>
	/// Mandant-ID
	/// </summary>
	[LocalizedRequired]
	[Key(200)]
	[Column("Mandant_Id")]
	public int MandantId { get; set; }

	/// <summary>
	/// Textbaustein
	/// </summary>
	[LocalizedStringLength(50)]
	[Display(Name = "Textbaustein")]
	[Key(203)]
	public string? TextBaustein { get; set; }

	/// <summary>
	/// Geschlecht
	/// </summary>
	[LocalizedRequired]
	[Key(204)]
	public Geschlecht Geschlecht { get; set; }

	/// <summary>
	/// wird im VTS bzw. in den Mandanten angezeigt.
	/// </summary>
	[Key(205)]
	public bool VertriebsAnzeige { get; set; }

	/// <summary>
	/// Code (Anrede-ID)
	/// </summary>
	[NotMapped]
	[IgnoreMember]
	public override string Code {
		// Code is only an alias for AnredeId and carries [IgnoreMember], so MessagePack sends the
		// value just once, under key 201. Writing Code changes AnredeId.
		get { return AnredeId; }
		set { AnredeId = value; }
	}

	/// <summary>
	/// Beschreibung (Bezeichnung)
	/// </summary>
	[NotMapped]
	[IgnoreMember]
	public override string Description {
		// Description is an alias for Bezeichnung, so both must obey Bezeichnung's 2 to 50
		// character rule.
		get { return Bezeichnung; }
		set { Bezeichnung = value; }
	}

	/// <summary>
	/// gets the identification
	/// </summary>
	/// <returns>anrede-ID as string</returns>
	public override string GetId() {
		// The identifier is only the AnredeId string. MandantId is not part of it.
		return AnredeId;
	}


	/// <summary>
	/// Clone
	/// </summary>
	/// <returns></returns>
	public Anrede Clone() {
		// Code and Description write back into AnredeId and Bezeichnung, so setting them here
		// leaves the same values. Base-class state such as DbOperation is not copied.
		return new() {
			MandantId = MandantId,
			AnredeId = AnredeId,
			Bezeichnung = Bezeichnung,
			TextBaustein = TextBaustein,
			Geschlecht = Geschlecht,
			Code = Code,
			Description = Description,
			VertriebsAnzeige = VertriebsAnzeige
		};
	}

	/// <summary>
	/// The untyped ICloneable.Clone forwards to the typed Clone, so both give the same copy.
	/// </summary>
	object ICloneable.Clone() => Clone();
}
