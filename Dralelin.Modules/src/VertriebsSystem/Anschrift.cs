/*
 * Holds one postal address of a Mandant: a validity range, an address kind (Art), and optional
 * street, house number, postal code, city, country, PO box and care-of fields, serialized by
 * MessagePack keys 100 to 115. ToString builds comma-separated text from only the fields that Art
 * marks as visible, so Art must be set before it is called. Clone copies every property, including
 * Id, MandantId and RV. CloneCopy goes through CopyDataFrom, which copies only the address
 * content. Equals and GetHashCode compare that content case-insensitively and ignore Id, MandantId
 * and RV, and the == and != operators route through them.
 */
using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;
using Briraria;
using Briraria.Diagnostics;
using Briraria.Domain.Annotations;
using MessagePack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using static Dralelin.Infrastructure.Constants;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Anschrift
/// </summary>
[MessagePackObject]
public sealed class Anschrift : DbEntity, ICloneable<Anschrift>, IEquatable<Anschrift> {

	/// <summary>
	/// the ObjektKey is constructed using all key properties as database columns.
	/// </summary>
	[IgnoreMember]
	[JsonIgnore]
	[XmlIgnore]
	public SerializeableTableRowId ObjectKey => new SerializeableTableRowId(TableNameConstants.VtsTableNames.Anschrift, new DataParameter(AnschriftModuleConstants.Anschrift.Id, Id), new DataParameter(AnschriftModuleConstants.Anschrift.MandantId, MandantId)).SetItemName(Art?.GetDisplayName());

	/// <summary>
	/// ID
	/// </summary>
	[Key(100)]
	public int Id { get; set; }

	/// <summary>
	/// Mandant-ID
	/// </summary>
	[Key(101)]
	public int MandantId { get; set; }

	/// <summary>
	/// Gültig-ab-Datum
	/// </summary>
	[Key(102)]
	public DateTime GueltigAb { get; set; }

	/// <summary>
	/// Gültig-bis-Datum
	/// </summary>
	[Key(103)]
	public DateTime? GueltigBis { get; set; }

	/// <summary>
	/// Art
	/// </summary>
	[Key(104)]
	public AnschriftArt? Art { get; set; }

	/// <summary>
	/// Straße
	/// </summary>
	[LocalizedStringLength(50)]
	[Display(Name = "Straße")]
	[Key(105)]
	public string? Strasse { get; set; }

	/// <summary>
	/// Hausnummer
	/// </summary>
	[LocalizedStringLength(30)]
	[Display(Name = "Hausnummer")]
	[Key(106)]
	public string? HausNummer { get; set; }

	/// <summary>
	/// Hausnummernzusatz
	/// </summary>
	[LocalizedStringLength(30)]
	[Display(Name = "Hausnummernzusatz")]
	[Key(107)]
	public string? HausNummerZusatz { get; set; }

	/// <summary>
	/// Land
	/// </summary>
	[Key(108)]
	public Land? Land { get; set; }

	/// <summary>
	/// Postleitzahl
	/// </summary>
	[LocalizedStringLength(10)]
	[Key(109)]
	public string? Postleitzahl { get; set; }

	/// <summary>
	/// Postfachnummer
	/// </summary>
	[LocalizedStringLength(20)]
	[Display(Name = "Postfachnummer")]
	[Key(110)]
	public string? PostfachNummer { get; set; }

	/// <summary>
	/// Wohnhaft bei Vorname
	/// </summary>
	[LocalizedStringLength(60)]
	[Display(Name = "Wohnhaft bei Vorname")]
	[Key(111)]
	public string? WohnhaftBeiVorname { get; set; }

	/// <summary>
	/// Wohnhaft bei Nachname
	/// </summary>
	[LocalizedStringLength(60)]
	[Display(Name = "Wohnhaft bei Nachname")]
	[Key(112)]
	public string? WohnhaftBeiNachname { get; set; }

	/// <summary>
	/// Wohnhaft bei Firma
	/// </summary>
	[LocalizedStringLength(200)]
	[Display(Name = "Wohnhaft bei Firma")]
	[Key(113)]
	public string? WohnhaftBeiFirma { get; set; }

	/// <summary>
	/// Ort
	/// </summary>
	[LocalizedStringLength(50)]
	[Key(114)]
	public string? Ort { get; set; }

	/// <summary>
	/// IsDeleted
	/// </summary>
	[Key(115)]
	public bool IsDeleted { get; set; }

	/// <summary>
	/// Straße, Hausnummer und Hausnummernzusatz
	/// </summary>
	[IgnoreMember]
	[JsonIgnore]
	[XmlIgnore]
	public string StrasseHausNrHausNrZusatz => $"{Strasse} {HausNummer} {HausNummerZusatz}".Trim();

	/// <summary>
	/// Liefert die sichtbaren Felder der Anschrift als Text.
	/// </summary>
	/// <returns>Anschrift als Text.</returns>
	public override string ToString() {
		// Art must be set here. Every visibility check below reads a flag from it, and the first
		// entry is its display name, the long text of its AnschriftArtTyp.
		Assert.NotNull(Art);

		// These first two entries are always added: the Art's display name, then the validity
		// start in the current culture's short date format.
		List<string> toString = new() { Art.GetDisplayName(), "Gültig ab: " + GueltigAb.ToShortDateString() };

		// Country, city and postal code are merged into one entry. For example, Land.Code "D", Ort
		// "Berlin" and Postleitzahl "10115" give "D-Berlin 10115", with the postal code after the
		// city.
		string land = string.Empty;
		if (Art.LandSichtbar) {
			// The country code and dash are prefixed only when Code is non-empty, so a set Land
			// with an empty Code adds nothing.
			if (!string.IsNullOrEmpty(Land?.Code) && Land != null) {
				land += Land.Code + "-";
			}
		}

		if (Art.OrtSichtbar && !string.IsNullOrEmpty(Ort)) {
			land += Ort;
		}

		// With no country or city shown, this produces a leading space, e.g. " 10115".
		if (Art.PostleitzahlSichtbar && !string.IsNullOrEmpty(Postleitzahl)) {
			land = land + " " + Postleitzahl;
		}

		// This entry is added even when it is empty, so the joined text can contain ", , ".
		toString.Add(land);

		string strasseHausNr = string.Empty;
		if (Art.StrasseSichtbar && !string.IsNullOrEmpty(Strasse) && !string.IsNullOrEmpty(Strasse)) {
			strasseHausNr += Strasse + " ";
		}

		// The suffix is appended only after a house number, so a visible Zusatz without a number
		// is dropped. For example, "Hauptstr", "5", "a" give "Hauptstr 5/ a".
		if (Art.HausNrSichtbar && !string.IsNullOrEmpty(HausNummer)) {
			strasseHausNr += HausNummer;
			if (Art.HausNrZusatzSichtbar && !string.IsNullOrEmpty(HausNummerZusatz)) {
				strasseHausNr = strasseHausNr + "/ " + HausNummerZusatz;
			}
		}

		// Like the country entry, the street entry is always added; it can be empty, or end in a
		// space when no house number follows.
		toString.Add(strasseHausNr);

		// The remaining fields each become their own entry, only when visible and non-empty, in
		// this fixed order: PO box, care-of first name, last name, company.
		if (Art.PostfachNummerSichtbar && !string.IsNullOrEmpty(PostfachNummer)) {
			toString.Add(PostfachNummer);
		}

		if (Art.WohnhaftBeiVornameSichtbar && !string.IsNullOrEmpty(WohnhaftBeiVorname)) {
			toString.Add(WohnhaftBeiVorname);
		}

		if (Art.WohnhaftBeiNachnameSichtbar && !string.IsNullOrEmpty(WohnhaftBeiNachname)) {
			toString.Add(WohnhaftBeiNachname);
		}

		if (Art.WohnhaftBeiFirmaSichtbar && !string.IsNullOrEmpty(WohnhaftBeiFirma)) {
			toString.Add(WohnhaftBeiFirma);
		}

		return string.Join(", ", toString);
	}

	/// <summary>
	/// Clones this instance and considers all properties of <see cref="DbEntity"/>.
	/// </summary>
	/// <remarks>Setzen Sie nach dem Clone die Eigenschaft <see cref="DbEntity.DbOperation"/> neu.</remarks>
	/// <returns>Neue, geklonte Instanz.</returns>
	public Anschrift Clone() {
		// Copies all own properties plus RV, but not DbOperation, which has to be set on the clone
		// afterwards. Art and Land are assigned by reference.
		return new() {
			Id = Id,
			MandantId = MandantId,
			RV = RV,
			GueltigAb = GueltigAb,
			GueltigBis = GueltigBis,
			Art = Art,
			Strasse = Strasse,
			HausNummer = HausNummer,
			HausNummerZusatz = HausNummerZusatz,
			Land = Land,
			Postleitzahl = Postleitzahl,
			Ort = Ort,
			PostfachNummer = PostfachNummer,
			WohnhaftBeiVorname = WohnhaftBeiVorname,
			WohnhaftBeiNachname = WohnhaftBeiNachname,
			WohnhaftBeiFirma = WohnhaftBeiFirma,
			IsDeleted = IsDeleted
		};
	}

	object ICloneable.Clone() => Clone();

	/// <summary>
	/// Clones a new instance copying the data from this source instance.
	/// </summary>
	/// <remarks>Keine Id&uuml;bertragung.</remarks>
	/// <returns>Neue, geklonte Instanz.</returns>
	public Anschrift CloneCopy() {
		// Unlike Clone, the new instance gets only the address content, because CopyDataFrom does
		// not transfer Id, MandantId or RV. SetForInsert is then called on the new instance.
		Anschrift instance = new();
		instance.CopyDataFrom(this);
		instance.SetForInsert();

		return instance;
	}

	/// <summary>
	/// Kopiert die Daten einer Anschrift in die andere
	/// </summary>
	public void CopyDataFrom(Anschrift toCopyFrom) {
		// The source must be non-null. Id, MandantId and RV are not transferred, so copying into
		// an existing row changes its content but keeps its own identity values.
		Assert.NotNull(toCopyFrom);

		Art = toCopyFrom.Art;
		GueltigAb = toCopyFrom.GueltigAb;
		GueltigBis = toCopyFrom.GueltigBis;
		Strasse = toCopyFrom.Strasse;
		HausNummer = toCopyFrom.HausNummer;
		HausNummerZusatz = toCopyFrom.HausNummerZusatz;
		Postleitzahl = toCopyFrom.Postleitzahl;
		Ort = toCopyFrom.Ort;
		Land = toCopyFrom.Land;
		PostfachNummer = toCopyFrom.PostfachNummer;
		WohnhaftBeiVorname = toCopyFrom.WohnhaftBeiVorname;
		WohnhaftBeiNachname = toCopyFrom.WohnhaftBeiNachname;
		WohnhaftBeiFirma = toCopyFrom.WohnhaftBeiFirma;
		IsDeleted = toCopyFrom.IsDeleted;
	}

	/// <summary>
	/// Creates an empty instance.
	/// </summary>
	/// <returns>Empty instance.</returns>
	public static Anschrift CreateEmpty() {
		// GueltigAb starts at today's date (midnight), every text field at an empty string rather
		// than null, and DbOperation at Insert. Art and Land stay null, so ToString must not be
		// called until Art is assigned.
		return new() {
			GueltigAb = DateTime.Today,
			GueltigBis = null,
			Strasse = string.Empty,
			HausNummer = string.Empty,
			HausNummerZusatz = string.Empty,
			Postleitzahl = string.Empty,
			Ort = string.Empty,
			PostfachNummer = string.Empty,
			WohnhaftBeiVorname = string.Empty,
			WohnhaftBeiNachname = string.Empty,
			WohnhaftBeiFirma = string.Empty,

			IsDeleted = false,
			DbOperation = DmlAction.Insert
		};
	}

	/// <summary>
	/// Compares address content only, ignoring Id, MandantId and RV. Strings compare ordinal
	/// case-insensitively, so "Hauptstr" equals "HAUPTSTR", but null and an empty string differ.
	/// Art uses AnschriftArt's field-by-field equality. The other != null check goes through the
	/// operators below, whose comparer tests for null before calling back here.
	/// </summary>
	public bool Equals(Anschrift? other) => other != null
		&& GueltigAb == other.GueltigAb
		&& GueltigBis == other.GueltigBis
		&& Art == other.Art
		&& string.Equals(Strasse, other.Strasse, StringComparison.OrdinalIgnoreCase)
		&& string.Equals(HausNummer, other.HausNummer, StringComparison.OrdinalIgnoreCase)
		&& string.Equals(HausNummerZusatz, other.HausNummerZusatz, StringComparison.OrdinalIgnoreCase)
		&& Land == other.Land
		&& string.Equals(Postleitzahl, other.Postleitzahl, StringComparison.OrdinalIgnoreCase)
		&& string.Equals(Ort, other.Ort, StringComparison.OrdinalIgnoreCase)
		&& string.Equals(PostfachNummer, other.PostfachNummer, StringComparison.OrdinalIgnoreCase)
		&& string.Equals(WohnhaftBeiVorname, other.WohnhaftBeiVorname, StringComparison.OrdinalIgnoreCase)
		&& string.Equals(WohnhaftBeiNachname, other.WohnhaftBeiNachname, StringComparison.OrdinalIgnoreCase)
		&& string.Equals(WohnhaftBeiFirma, other.WohnhaftBeiFirma, StringComparison.OrdinalIgnoreCase)
		&& IsDeleted == other.IsDeleted;

	/// <summary>
	/// A null argument or any non-Anschrift object becomes null through the as cast and compares
	/// unequal.
	/// </summary>
	public override bool Equals(object? obj) {
		return Equals(obj as Anschrift);
	}

	/// <summary>
	/// Mixes in the same fields Equals compares and leaves out Id and MandantId. Strings are hashed
	/// with OrdinalIgnoreCase, so case variants that compare equal also hash equal. Null members
	/// are skipped rather than hashed.
	/// </summary>
	public override int GetHashCode() {
		int hashCode = 631675866;
		hashCode = hashCode * -1521134295 + GueltigAb.GetHashCode();
		hashCode = hashCode * -1521134295 + GueltigBis.GetHashCode();
		hashCode = hashCode * -1521134295 + IsDeleted.GetHashCode();
		hashCode = Art != null ? hashCode * -1521134295 + EqualityComparer<AnschriftArt>.Default.GetHashCode(Art) : hashCode;
		hashCode = Strasse != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(Strasse) : hashCode;
		hashCode = HausNummer != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(HausNummer) : hashCode;
		hashCode = HausNummerZusatz != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(HausNummerZusatz) : hashCode;
		hashCode = Land != null ? hashCode * -1521134295 + EqualityComparer<Land>.Default.GetHashCode(Land) : hashCode;
		hashCode = Postleitzahl != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(Postleitzahl) : hashCode;
		hashCode = PostfachNummer != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(PostfachNummer) : hashCode;
		hashCode = WohnhaftBeiVorname != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(WohnhaftBeiVorname) : hashCode;
		hashCode = WohnhaftBeiNachname != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(WohnhaftBeiNachname) : hashCode;
		hashCode = WohnhaftBeiFirma != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(WohnhaftBeiFirma) : hashCode;
		hashCode = Ort != null ? hashCode * -1521134295 + StringComparer.OrdinalIgnoreCase.GetHashCode(Ort) : hashCode;
		return hashCode;
	}

	/// <summary>
	/// EqualityComparer.Default treats two nulls as equal and one null as unequal; otherwise it
	/// calls Equals(Anschrift).
	/// </summary>
	public static bool operator ==(Anschrift? left, Anschrift? right) {
		return EqualityComparer<Anschrift?>.Default.Equals(left, right);
	}

	/// <summary>
	/// Negates ==, so the same content-based rules apply.
	/// </summary>
	public static bool operator !=(Anschrift left, Anschrift right) {
		return !(left == right);
	}
}
