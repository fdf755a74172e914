namespace Dralelin.Modules.WL.Dienstplan;

using Briraria;
using MessagePack;

using Dralelin.Modules.WL.AusruestungsVerwaltung;
using Dralelin.Modules.WL.Kontrolle.Ersatzfahrschein;
using Dralelin.Modules.WL.Kontrolle.Mehrgebuehr;
using Dralelin.Modules.WL.PayTerminal;
using Dralelin.Modules.WL.PersonalStamm;
using Dralelin.WL.Kontrolle;
using Dralelin.WL.Taetigkeiten;

using System.Diagnostics.CodeAnalysis;

[SuppressMessage("Design", "CA1052:Statische Klassen sollten static sein.", Justification = "WCF-Serialisierung")]
#pragma warning disable CA1001 // Eigentümer von diesem Typ müssen IDisposable implementieren.
[MessagePackObject(true)]
public class DienstKey : IEquatable<DienstKey>, ICloner<DienstKey>
{
	/// <summary>
	/// Compared with full DateTime equality, so a time-of-day part other than midnight makes two
	/// keys on the same day unequal.
	/// </summary>
	public required DateTime Datum { get; set; }
	public required int AccountId { get; set; }

	public DienstKey DeepClone()
	{
		return new()
		{
			Datum = this.Datum,
			AccountId = this.AccountId
		};
	}

	/// <inheritdoc />
	public bool Equals(DienstKey? other) =>
		other != null &&
		this.Datum == other.Datum &&
		this.AccountId == other.AccountId;

	/// <inheritdoc />
	public override bool Equals(object? obj) => this.Equals(obj as DienstKey);

	/// <inheritdoc />
	public override int GetHashCode()
	{
		var hash = new HashCode();
		hash.Add(this.Datum);
		hash.Add(this.AccountId);
		return hash.ToHashCode();
	}

	/// <summary>
	/// Goes through EqualityComparer, so two null keys compare equal and a null key never equals a
	/// non-null one.
	/// </summary>
	public static bool operator ==(DienstKey? left, DienstKey? right) => EqualityComparer<DienstKey>.Default.Equals(left, right);

	public static bool operator !=(DienstKey? left, DienstKey? right) => !(left == right);

	/// <summary>
	/// Uses the current culture's short date format, so the text varies by locale. Use it for
	/// display only, not as a key.
	/// </summary>
	public override string ToString()
	{
		// Example: with Datum set to 3 March and AccountId 17, this gives that date's short form
		// followed by " 17".
		return $"{this.Datum.ToShortDateString()} {this.AccountId}";
	}
}

/// <summary>
/// EntityClass für TransferObjects für den Dienstplan.
/// </summary>
[MessagePackObject(true)]
public sealed class WlDienst : ICloner<WlDienst>, IEquatable<WlDienst?>
{
	public required DienstKey DienstKey { get; set; }

	/// <summary>
	/// Declared non-null but starts out null. DeepClone and Equals dereference it, so it must be
	/// set before either is called.
	/// </summary>
	public WlAccountOverview Account { get; set; } = null!;

	/// <summary>
	/// Datum des Dienstes
	/// </summary>
	[IgnoreMember, System.Xml.Serialization.XmlIgnore]
	public DateTime Dienstdatum => this.DienstKey.Datum;

	/// <summary>
	/// Beginn des Dienstes (Datum + Uhrzeit)
	/// </summary>
	public DateTime? Start { get; set; }

	/// <summary>
	/// Ende des Dienstes (Datum + Uhrzeit)
	/// </summary>
	public DateTime? Ende { get; set; }

	/// <summary>
	/// Zeit des Beginns des Dienstes (nur Uhrzeit).
	/// </summary>
	[IgnoreMember, System.Xml.Serialization.XmlIgnore]
	public TimeSpan? BeginnZeit
	{
		// Null when Start is null. Only the time of day is returned, so a Start past midnight
		// loses its date.
		get
		{
			return this.Start?.TimeOfDay;
		}
	}

	/// <summary>
	/// Zeit des Endes des Dienstes (nur Uhrzeit).
	/// </summary>
	[IgnoreMember, System.Xml.Serialization.XmlIgnore]
	public TimeSpan? EndeZeit
	{
		// Null when Ende is null. An Ende on the following day yields only its clock time, which
		// can be earlier than BeginnZeit.
		get
		{
			return this.Ende?.TimeOfDay;
		}
	}

	/// <summary>
	/// DienstAnmeldung zum Dienst.
	/// Null, falls noch nicht angemeldet.
	/// </summary>
	public DienstAnmeldung? DienstAnmeldung { get; set; }

	/// <summary>
	/// DienstAbmeldung zum Dienst.
	/// Null, falls noch nicht abgemeldet.
	/// </summary>
	public DienstAbmeldung? DienstAbmeldung { get; set; }

	/// <summary>
	/// Bezeichnung des Dienstes.
	/// Null, falls ein Freidienst.
	/// </summary>
	public string? Bezeichnung { get; set; }

	/// <summary>
	/// Typ des Dienstes.
	/// Null, falls ein Freidienst.
	/// </summary>
	public string? DienstTypBezeichnung { get; set; }

	/// <summary>
	/// Bezeichnung des Freidienstes.
	/// Null, falls kein Freidienst.
	/// </summary>
	public string? FreiDienstBezeichnung { get; set; }

	/// <summary>
	/// Dienststandort bei der Anmeldung.
	/// </summary>
	public string? HastusStandortIdentifierAnmeldung { get; set; }

	/// <summary>
	/// Dienststandort bei der Abmeldung.
	/// </summary>
	public string? HastusStandortIdentifierAbmeldung { get; set; }

	public string? Kommentar { get; set; }

	/// <summary>
	/// Zeitpunkt, an dem alle Arbeiten im Dienst abgeschlossen wurden.
	/// </summary>
	public DateTime? AbschlussarbeitenZeitpunkt { get; set; }

	/// <summary>
	/// Enthält die Liste an Diensten, welche nicht im Portal erfasst wurden.
	/// </summary>
	public List<WlDienstVorgabe>? DienstVorgaben { get; set; }

	/// <summary>
	/// Enthält die Liste an Aufgaben, welche im Portal im Dienst erfasst wurden.
	/// </summary>
	public List<WlAuftrag>? Auftraege { get; set; }

	/// <summary>
	/// Enthält die Liste an DRÄ-Geräten, welche im Portal im Dienst erfasst wurden.
	/// </summary>
	public List<AusruestungsItemErfassung>? ErfassteAusruestung { get; set; }

	/// <summary>
	/// Enthält die Information über das Pay-Terminal, das im Dienst verbunden wurde.
	/// </summary>
	public PayTerminalBindung? PayTerminalBindung { get; set; } = null;

	/// <summary>
	/// Enthält die Liste an Mehrgebührenblöcken, welche im Portal im Dienst ausgegeben wurden.
	/// </summary>
	public List<AusgegebeneMehrgebuehr>? AusgegebeneMehrgebuehren { get; set; }

	/// <summary>
	/// Enthält die Liste an Ersatzfahrscheinblöcken, welche im Portal im Dienst ausgegeben wurden.
	/// </summary>
	public List<AusgegebenerErsatzfahrschein>? AusgegebeneErsatzfahrscheine { get; set; }

	/// <summary>
	/// Enthält die Liste an Taetigkeiten, welche im Portal im Dienst durchgefuehrt wurden.
	/// </summary>
	public List<DurchgefuehrteTaetigkeit>? DurchgefuehrteTaetigkeiten { get; set; }

	/// <summary>
    /// Enthält die Liste an Kontrollen, die im Portal im Dienst durchgeführt wurden.
    /// </summary>
	public List<DurchgefuehrteKontrolleTaetigkeit>? DurchgefuehrteKontrollen { get; set; }

	/// <summary>
	/// Produces an independent copy. The key, account, sign-on, sign-off, terminal binding and
	/// every list element are cloned, so edits to the copy never reach this instance. Null lists
	/// and null references stay null.
	/// </summary>
	public WlDienst DeepClone()
	{
		return new WlDienst
		{
			DienstKey = this.DienstKey.DeepClone(),
			Account = this.Account.DeepClone(),
			Start = this.Start,
			Ende = this.Ende,
			DienstAnmeldung = this.DienstAnmeldung?.DeepClone(),
			DienstAbmeldung = this.DienstAbmeldung?.DeepClone(),
			Bezeichnung = this.Bezeichnung,
			DienstTypBezeichnung = this.DienstTypBezeichnung,
			FreiDienstBezeichnung = this.FreiDienstBezeichnung,
			HastusStandortIdentifierAnmeldung = this.HastusStandortIdentifierAnmeldung,
			HastusStandortIdentifierAbmeldung = this.HastusStandortIdentifierAbmeldung,
			Kommentar = this.Kommentar,
			AbschlussarbeitenZeitpunkt = this.AbschlussarbeitenZeitpunkt,
			DienstVorgaben = this.DienstVorgaben?.Select(v => v.DeepClone()).ToList(),
			Auftraege = this.Auftraege?.Select(a => a.DeepClone()).ToList(),
			ErfassteAusruestung = this.ErfassteAusruestung?.Select(e => e.DeepClone()).ToList(),
			PayTerminalBindung = this.PayTerminalBindung?.DeepClone(),
			AusgegebeneMehrgebuehren = this.AusgegebeneMehrgebuehren?.Select(m => m.DeepClone()).ToList(),
			AusgegebeneErsatzfahrscheine = this.AusgegebeneErsatzfahrscheine?.Select(e => e.DeepClone()).ToList(),
			DurchgefuehrteTaetigkeiten = this.DurchgefuehrteTaetigkeiten?.Select(t => t.DeepClone()).ToList(),
			DurchgefuehrteKontrollen = this.DurchgefuehrteKontrollen?.Select(k => k.DeepClone()).ToList(),
		};
	}

	/// <inheritdoc/>
	public bool Equals(WlDienst? other)
	{
		// Two Dienste are equal only when every field matches. A null list is treated as empty on
		// either side. Two null PayTerminalBindungen compare equal.
		return other != null &&
			  this.DienstKey.Equals(other.DienstKey) &&
			  this.Account.Equals(other.Account) &&
			  this.Start == other.Start &&
			  this.Ende == other.Ende &&
			  Equals(this.DienstAnmeldung, other.DienstAnmeldung) &&
			  Equals(this.DienstAbmeldung, other.DienstAbmeldung) &&
			  this.Bezeichnung == other.Bezeichnung &&
			  this.DienstTypBezeichnung == other.DienstTypBezeichnung &&
			  this.FreiDienstBezeichnung == other.FreiDienstBezeichnung &&
			  this.HastusStandortIdentifierAnmeldung == other.HastusStandortIdentifierAnmeldung &&
			  this.HastusStandortIdentifierAbmeldung == other.HastusStandortIdentifierAbmeldung &&
			  this.Kommentar == other.Kommentar &&
			  this.AbschlussarbeitenZeitpunkt == other.AbschlussarbeitenZeitpunkt &&
			  (this.DienstVorgaben ?? []).SequenceEqual(other.DienstVorgaben ?? []) &&
			  (this.Auftraege ?? []).SequenceEqual(other.Auftraege ?? []) &&
			  (this.ErfassteAusruestung ?? []).SequenceEqual(other.ErfassteAusruestung ?? []) &&
			  Equals(this.PayTerminalBindung, other.PayTerminalBindung) &&
			  (this.AusgegebeneMehrgebuehren ?? []).SequenceEqual(other.AusgegebeneMehrgebuehren ?? []) &&
			  (this.AusgegebeneErsatzfahrscheine ?? []).SequenceEqual(other.AusgegebeneErsatzfahrscheine ?? []) &&
			  (this.DurchgefuehrteTaetigkeiten ?? []).SequenceEqual(other.DurchgefuehrteTaetigkeiten ?? []) &&
			  (this.DurchgefuehrteKontrollen ?? []).SequenceEqual(other.DurchgefuehrteKontrollen ?? []);
	}

	/// <inheritdoc/>
	public override bool Equals(object? obj)
	{
		return this.Equals(obj as WlDienst);
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		// Must keep fields consistent with Equals: objects that are equal have to produce the same
		// hash.
		var hash = new HashCode();
		hash.Add(this.DienstKey);
		hash.Add(this.DienstKey);
		hash.Add(this.Account);
		hash.Add(this.Start);
		hash.Add(this.Ende);
		hash.Add(this.DienstAnmeldung);
		hash.Add(this.DienstAbmeldung);
		hash.Add(this.Bezeichnung);
		hash.Add(this.DienstTypBezeichnung);
		hash.Add(this.FreiDienstBezeichnung);
		hash.Add(this.HastusStandortIdentifierAnmeldung);
		hash.Add(this.HastusStandortIdentifierAbmeldung);
		hash.Add(this.Kommentar);
		hash.Add(this.AbschlussarbeitenZeitpunkt);
		AddList(ref hash, this.DienstVorgaben);
		AddList(ref hash, this.Auftraege);
		AddList(ref hash, this.ErfassteAusruestung);
		hash.Add(this.PayTerminalBindung);
		AddList(ref hash, this.AusgegebeneMehrgebuehren);
		AddList(ref hash, this.AusgegebeneErsatzfahrscheine);
		AddList(ref hash, this.DurchgefuehrteTaetigkeiten);
		AddList(ref hash, this.DurchgefuehrteKontrollen);
		return hash.ToHashCode();
	}

	private static void AddList<T>(ref HashCode hash, List<T>? list)
	{
		hash.Add(list?.Count ?? 0);
		if (list != null)
		{
			foreach (var item in list)
			{
				hash.Add(item);
			}
		}
	}
}

/// <summary>
/// EntityClass für TransferObjects für die DienstVorgabe von M^2.
/// </summary>
[MessagePackObject(true)]
public sealed class WlDienstVorgabe : ICloner<WlDienstVorgabe>, IEquatable<WlDienstVorgabe?>
{
	/// <summary>
	/// Refers to the same DienstKey type as WlDienst, so a Vorgabe can be matched to its Dienst by
	/// key.
	/// </summary>
	public required DienstKey DienstKey { get; set; }

	/// <summary>
	/// Bezeichnung des Dienstes.
	/// </summary>
	public string? Bezeichnung { get; set; }

	/// <summary>
	/// Name des Dienstes.
	/// </summary>
	public string? Name { get; set; }

	/// <summary>
	/// Beginn des Dienstes (Datum + Uhrzeit)
	/// </summary>
	public DateTime? Start { get; set; }

	/// <summary>
	/// Ende des Dienstes (Datum + Uhrzeit)
	/// </summary>
	public DateTime? Ende { get; set; }

	/// <summary>
	/// Strings and DateTimes are immutable, so only the key needs a real clone.
	/// </summary>
	public WlDienstVorgabe DeepClone()
	{
		return new WlDienstVorgabe
		{
			DienstKey = this.DienstKey.DeepClone(),
			Bezeichnung = this.Bezeichnung,
			Name = this.Name,
			Start = this.Start,
			Ende = this.Ende
		};
	}

	/// <inheritdoc/>
	public bool Equals(WlDienstVorgabe? other)
	{
		return other != null &&
			  this.DienstKey.Equals(other.DienstKey) &&
			  this.Bezeichnung == other.Bezeichnung &&
			  this.Name == other.Name &&
			  this.Start == other.Start &&
			  this.Ende == other.Ende;
	}

	/// <inheritdoc/>
	public override bool Equals(object? obj)
	{
		return this.Equals(obj as WlDienstVorgabe);
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		// Uses exactly the fields that Equals compares, so equal Vorgaben hash the same.
		return HashCode.Combine(this.DienstKey, this.Bezeichnung, this.Name, this.Start, this.Ende);
	}
}
