/*
 * Describes one kind of address for a Mandant: a string id, a name, a type enum, an active flag,
 * and a Sichtbar/Erforderlich flag pair for each address field. Code and Description are unmapped
 * aliases of AnschriftArtId and Bezeichnung, and GetId returns the same id. Equality is by value
 * over every property, with a matching hash. Anschrift compares its Art with this equality and
 * reads the Sichtbar flags when it builds its text. GetDisplayName supplies the type's long text,
 * which Anschrift puts first in ToString and uses as its ObjectKey item name.
 */
using Dralelin.Infrastructure;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using static Dralelin.Infrastructure.Constants;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Anschrift Art
/// </summary>
[Table("VTS_Anschrift_Art")]
[MessagePackObject]
public sealed class AnschriftArt : StringCodeLongTextDbEntity, IEquatable<AnschriftArt> {
	/// <summary>
	/// Anschrift-Art-ID
	/// </summary>
	[LocalizedStringLength(10, MinimumLength = 1)]
	[LocalizedRequired]
	[Key(200)]
	[Column("AnschriftArt_Id")]
	public string AnschriftArtId { get; set; } = string.Empty;

	/// <summary>
	/// Mandant-ID
	/// </summary>
	[LocalizedRequired]
	[Key(201)]
	[Column("Mandant_Id")]
	public int MandantId { get; set; }

	/// <summary>
	/// Bezeichnung
	/// </summary>
	[LocalizedStringLength(50, MinimumLength = 2)]
	[LocalizedRequired]
	[Key(202)]
	public string Bezeichnung { get; set; } = string.Empty;

	/// <summary>
	/// Anschriftstyp
	/// </summary>
	[LocalizedRequired]
	[Key(203)]
	[Column("AnschriftsTyp")]
	public AnschriftArtTyp AnschriftArtTyp { get; set; }

	/// <summary>
	/// Aktiv
	/// </summary>
	[LocalizedRequired]
	[Key(204)]
	public bool Aktiv { get; set; }

	/// <summary>
	/// Straße Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(205)]
	public bool StrasseSichtbar { get; set; }

	/// <summary>
	/// Straße Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(206)]
	public bool StrasseErforderlich { get; set; }

	/// <summary>
	/// Ort Sichtbar
	/// </summary>
	[Key(207)]
	public bool OrtSichtbar { get; set; }

	/// <summary>
	/// Ort Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(208)]
	public bool OrtErforderlich { get; set; }

	/// <summary>
	/// Hausnummer Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(209)]
	public bool HausNrSichtbar { get; set; }

	/// <summary>
	/// Hausnummer Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(210)]
	public bool HausNrErforderlich { get; set; }

	/// <summary>
	/// Hausnummernzusatz Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(211)]
	public bool HausNrZusatzSichtbar { get; set; }

	/// <summary>
	/// Hausnummernzusatz Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(212)]
	public bool HausNrZusatzErforderlich { get; set; }

	/// <summary>
	/// Postleitzahl Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(213)]
	public bool PostleitzahlSichtbar { get; set; }

	/// <summary>
	/// Postleitzahl Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(214)]
	public bool PostleitzahErforderlich { get; set; }

	/// <summary>
	/// Land Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(215)]
	public bool LandSichtbar { get; set; }

	/// <summary>
	/// Land Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(216)]
	public bool LandErforderlich { get; set; }

	/// <summary>
	/// PostfachNummer Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(217)]
	public bool PostfachNummerSichtbar { get; set; }

	/// <summary>
	/// PostfachNummer Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(218)]
	public bool PostfachNummerErforderlich { get; set; }

	/// <summary>
	/// WohnhaftBeiVorname Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(219)]
	public bool WohnhaftBeiVornameSichtbar { get; set; }

	/// <summary>
	/// WohnhaftBeiVorname Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(220)]
	public bool WohnhaftBeiVornameErforderlich { get; set; }

	/// <summary>
	/// WohnhaftBeiNachname Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(221)]
	public bool WohnhaftBeiNachnameSichtbar { get; set; }

	/// <summary>
	/// WohnhaftBeiNachname Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(222)]
	public bool WohnhaftBeiNachnameErforderlich { get; set; }

	/// <summary>
	/// WohnhaftBeiFirma Sichtbar
	/// </summary>
	[LocalizedRequired]
	[Key(223)]
	public bool WohnhaftBeiFirmaSichtbar { get; set; }

	/// <summary>
	/// WohnhaftBeiFirma Erforderlich
	/// </summary>
	[LocalizedRequired]
	[Key(224)]
	public bool WohnhaftBeiFirmaErforderlich { get; set; }

	/// <summary>
	/// Code (Anschrift-Art-ID)
	/// </summary>
	[NotMapped]
	[IgnoreMember]
	public override string Code {
		// Code and AnschriftArtId share one value through this alias, so setting either one
		// changes both.
		get { return AnschriftArtId; }
		set { AnschriftArtId = value; }
	}

	/// <summary>
	/// Beschreibung (Bezeichnung)
	/// </summary>
	[NotMapped]
	[IgnoreMember]
	public override string Description {
		// Description writes straight through to Bezeichnung; only Bezeichnung is persisted under
		// its own name.
		get { return Bezeichnung; }
		set { Bezeichnung = value; }
	}

	/// <summary>
	/// AnschriftsTypCode
	/// </summary>
	[NotMapped]
	[IgnoreMember]
	public string AnschriftArtTypCode => Enum<AnschriftArtTyp>.GetCode(AnschriftArtTyp);

	/// <summary>
	/// returns the Id of the AnschriftArt
	/// </summary>
	/// <returns>Id as string</returns>
	public override string GetId() {
		// Returns the same value as Code, so the entity's string identity is the address kind id.
		return AnschriftArtId;
	}

	/// <summary>
	/// returns the AnschriftsTyp as text
	/// </summary>
	/// <returns>AnschriftsTyp as text</returns>
	public string GetDisplayName() {
		// Returns the long text of the type enum, not Bezeichnung. Two address kinds with
		// different names but the same AnschriftArtTyp therefore display the same.
		return Enum<AnschriftArtTyp>.GetLongText(AnschriftArtTyp);
	}

	/// <summary>
	/// The pattern match rejects null and other types before the typed comparison runs.
	/// </summary>
	public override bool Equals(object? obj) {
		return obj is AnschriftArt art && Equals(art);
	}

	/// <summary>
	/// Equality covers every property, including Aktiv and all Sichtbar/Erforderlich flags, so two
	/// kinds with the same id but one differing flag are unequal. Anschrift.Equals inherits this
	/// through Art. Strings here compare with case-sensitive ordinal ==, unlike Anschrift's
	/// case-insensitive text fields.
	/// </summary>
	public bool Equals(AnschriftArt? art) {
		// The two-argument Equals here is the static object.Equals, which returns true only when
		// art is null too, so the negation rejects null without recursing. Code and Description
		// alias AnschriftArtId and Bezeichnung, so those pairs are effectively compared twice.
		return !Equals(art, null)
			&& Code == art.Code
			&& Description == art.Description
			&& AnschriftArtId == art.AnschriftArtId
			&& MandantId == art.MandantId
			&& Bezeichnung == art.Bezeichnung
			&& AnschriftArtTyp == art.AnschriftArtTyp
			&& Aktiv == art.Aktiv
			&& StrasseSichtbar == art.StrasseSichtbar
			&& StrasseErforderlich == art.StrasseErforderlich
			&& OrtSichtbar == art.OrtSichtbar
			&& OrtErforderlich == art.OrtErforderlich
			&& HausNrSichtbar == art.HausNrSichtbar
			&& HausNrErforderlich == art.HausNrErforderlich
			&& HausNrZusatzSichtbar == art.HausNrZusatzSichtbar
			&& HausNrZusatzErforderlich == art.HausNrZusatzErforderlich
			&& PostleitzahlSichtbar == art.PostleitzahlSichtbar
			&& PostleitzahErforderlich == art.PostleitzahErforderlich
			&& LandSichtbar == art.LandSichtbar
			&& LandErforderlich == art.LandErforderlich
			&& PostfachNummerSichtbar == art.PostfachNummerSichtbar
			&& PostfachNummerErforderlich == art.PostfachNummerErforderlich
			&& WohnhaftBeiVornameSichtbar == art.WohnhaftBeiVornameSichtbar
			&& WohnhaftBeiVornameErforderlich == art.WohnhaftBeiVornameErforderlich
			&& WohnhaftBeiNachnameSichtbar == art.WohnhaftBeiNachnameSichtbar
			&& WohnhaftBeiNachnameErforderlich == art.WohnhaftBeiNachnameErforderlich
			&& WohnhaftBeiFirmaSichtbar == art.WohnhaftBeiFirmaSichtbar
			&& WohnhaftBeiFirmaErforderlich == art.WohnhaftBeiFirmaErforderlich;
	}

	/// <summary>
	/// Folds base.GetHashCode() and then every property compared in Equals into the hash by
	/// multiply-and-add, in declaration order. Null strings hash to 0 through
	/// EqualityComparer&lt;string&gt;.Default instead of throwing.
	/// </summary>
	public override int GetHashCode() {
		int hashCode = 1518907567;
		hashCode = hashCode * -1521134295 + base.GetHashCode();
		hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Code);
		hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Description);
		hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AnschriftArtId);
		hashCode = hashCode * -1521134295 + MandantId.GetHashCode();
		hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Bezeichnung);
		hashCode = hashCode * -1521134295 + AnschriftArtTyp.GetHashCode();
		hashCode = hashCode * -1521134295 + Aktiv.GetHashCode();
		hashCode = hashCode * -1521134295 + StrasseSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + StrasseErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + OrtSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + OrtErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + HausNrSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + HausNrErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + HausNrZusatzSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + HausNrZusatzErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + PostleitzahlSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + PostleitzahErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + LandSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + LandErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + PostfachNummerSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + PostfachNummerErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + WohnhaftBeiVornameSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + WohnhaftBeiVornameErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + WohnhaftBeiNachnameSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + WohnhaftBeiNachnameErforderlich.GetHashCode();
		hashCode = hashCode * -1521134295 + WohnhaftBeiFirmaSichtbar.GetHashCode();
		hashCode = hashCode * -1521134295 + WohnhaftBeiFirmaErforderlich.GetHashCode();
		return hashCode;
	}

	/// <summary>
	/// Null-aware through EqualityComparer.Default: two nulls are equal, one null is not, and
	/// otherwise Equals(AnschriftArt) decides. Anschrift.Equals relies on this operator for its Art
	/// comparison.
	/// </summary>
	public static bool operator ==(AnschriftArt? left, AnschriftArt? right) {
		return EqualityComparer<AnschriftArt>.Default.Equals(left, right);
	}

	/// <summary>
	/// Negates ==, so null handling and field-by-field comparison are the same.
	/// </summary>
	public static bool operator !=(AnschriftArt? left, AnschriftArt? right) {
		return !(left == right);
	}
}
