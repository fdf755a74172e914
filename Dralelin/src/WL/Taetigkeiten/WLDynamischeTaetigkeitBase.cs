using System.Xml.Serialization;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.WL.Kontrolle;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Taetigkeiten;

/// <summary>
/// Repräsentiert die Datengruppe der individuellen und von der Tätigkeitsaufgabe entkoppelten Tätigkeit.
/// </summary>
/// <remarks>
/// In diese Datengruppe werden nur Informationen aufgenommen, welche NICHT aus der <see cref="Taetigkeit"/> abgeleitet werden kann
/// UND für die spezielle Change-Log-Aufzeichnung benötigt werden.<br />
/// Fehldaten, welche im Change-Log <u>bereits</u> erfasst sind und zusätzlich <u>bewusst im Nachhinein bearbeitet</u> werden dürfen (ohne neuen Eintrag in Change-Log), 
/// sind nach entsprechender Absprache sind zulässig.
/// </remarks>
[MessagePackObject(true)]
[XmlInclude(typeof(WlAuftrag))]
[XmlInclude(typeof(DurchgefuehrteTaetigkeit))]
public abstract class WLDynamischeTaetigkeitBase : IEquatable<WLDynamischeTaetigkeitBase>, ICloner<WLDynamischeTaetigkeitBase>
{
	/// <summary>
	/// DE: Wer die Tätigkeit durchgeführt hat.
	/// </summary>
	public virtual int? AccountId { get; set; }

	/// <summary>
	/// DE: Die TaetigkeitId ist nicht mehr der direkte Identifikator zur Tätikgeit. Sie hat folgende neue Bedeutung:
	/// Während einem aktiven WLAktivierungsSeminar wird die id=2000 und im anschluss wird die ID 0 gesendet.
	/// </summary>
	[XmlIgnore]
	[IgnoreMember]
	public int TaetigkeitId => Taetigkeit.Id;

	/// <summary>
	/// Die Version der Tätigkeit.
	/// </summary>
	[XmlIgnore]
	[IgnoreMember]
	public int TaetigkeitVersionId => Taetigkeit.VersionId;

	// Diese Feld muss jederzeit gesetzt sein
	/// <summary>
	/// Realisiert die Beziehung zu den entsprechenden Metadaten-Objekt.
	/// </summary>
	public Taetigkeit Taetigkeit { get; set; }

	/// <summary>
	/// TK-Tag des Dienstes, falls die Taetigkeit einem Dienst zuorgenet wurde.
	/// </summary>
	public DienstKey? DienstKey { get; set; }

	/// <summary>
	/// Der Zeitpunkt, zu dem die Taetigkeit gestartet wurde.
	/// </summary>
	public virtual DateTime? StartZeit { get; set; }

	/// <summary>
	/// Der Zeitpunkt, zu dem die Tätigkeit gestoppt wurde.
	/// </summary>
	public DateTime? EndZeit { get; set; }

	/// <summary>
	/// DE: Die Ist-Abteilungszuordnung des Accounts zu dem die Taetigkeit gehört.
	/// </summary>
	public int AbteilungId { get; set; }

	/// <summary>
	/// Die von dem Fahrer eingegebenen Einzelwerte.
	/// </summary>
	public List<WlAufgabeWert>? Werte { get; set; }

	/// <summary>
	/// Repräsentiert den Optionalen Standardkommentar zu jeder Tätigkeit, welche verpflichtend hinzugefüüt werden kann/soll.
	/// </summary>
	public string? StandardKommentar { get; set; }

	public AuftragStatus? AuftragStatus { get; set; }

	[XmlIgnore]
	[IgnoreMember]
	public bool? IstSichtbar => Taetigkeit?.IsSichtbar();

	[XmlIgnore]
	[IgnoreMember]
	public bool? IstKontrolle => Taetigkeit?.IsKontrolle();

	/// <summary>
	/// Der klassifizierte Status, der in der GUI und in Reports verwendet wird, um die Farben und Bedeitungen nach den Vorgaben einheitlich zu kennzeichnen.
	/// </summary>
	/// <remarks>
	/// Der Grundsatz bei der Implementierung der Property Status ist, dass für Auf- und Abbruch-Definierte Start- oder Endzeitpunkte jeder eine gültiger
	/// und der andere einen null-Zeitpunkt haben MUSS. Dann kann er den Status einfach bestimmen.<br />
	/// Vor diesen Hintergrund ist besondere Aufmerksamkeit bei Änderungen an <see cref="WlAuftrag.GeloeschtAm"/> notwendig, weil sie die Bestimmung erheblich
	/// beeinflussen und in Ergeinis inkonsistent werden könnten.
	/// </remarks>
	[XmlIgnore]
	[IgnoreMember]
	public virtual TaetigkeitenStatus Status => GetStatus();

	/// <summary>
	/// Repräsentiert den Zeitpunkt der Erstellung der Tätigkeit.
	/// </summary>
	public DateTime ErstellungsZeit { get; set; } = DateTime.Now;


	/// <summary>
	/// Retrieves the first <see cref="WlAufgabeWert"/> with the specified selection entry ID
	/// from the <see cref="Werte"/> collection.
	/// selectionEintragId enstpricht AufgabeSelectionEintragID
	/// </summary>
	/// <param name="selectionEintragId">The ID of the selection entry to search for.</param>
	public WlAufgabeWert? GetWert(int selectionEintragId)
	{
		// Returns only the first match. The result is null when Werte is null or when no entry
		// matches.
		return Werte?.FirstOrDefault(w => w.AufgabeSelectionEintragId == selectionEintragId);
   }

	/// <summary>
	/// Retrieves a list of <see cref="WlAufgabeWert"/> objects based on the specified <paramref name="aufgabeId"/>.
	/// </summary>
	/// <param name="aufgabeId">The ID of the Aufgabe.</param>
	public List<WlAufgabeWert>? GetWerte(int aufgabeId)
	{
		// The result is null when Werte is null, and an empty list when nothing matches.
		return Werte?.Where(w => w.AufgabeId == aufgabeId).ToList();
	}

	/// <summary>
	/// A set EndZeit gives Beendet, whether or not StartZeit is set, so a started and then stopped
	/// activity reports Beendet. Begonnen comes back only while the start is set and the end is not.
	/// </summary>
	private TaetigkeitenStatus GetStatus()
	{
		if (StartZeit.HasValue && !EndZeit.HasValue)
		{
			return TaetigkeitenStatus.Begonnen;
		}
		else if (EndZeit.HasValue)
		{
			return TaetigkeitenStatus.Beendet;
		}

        return TaetigkeitenStatus.NichtBegonnen;
	}

	public bool Equals(WLDynamischeTaetigkeitBase? other)
	{
		// TaetigkeitId and TaetigkeitVersionId read through Taetigkeit, so it must be set on both
		// objects. Werte must match in order. A null list only equals another null list and is not
		// equal to an empty list.
		return other != null
			&& TaetigkeitVersionId == other.TaetigkeitVersionId
			&& AccountId == other.AccountId
			&& TaetigkeitId == other.TaetigkeitId
			&& DienstKey == other.DienstKey
			&& StartZeit == other.StartZeit
			&& EndZeit == other.EndZeit
			&& AbteilungId == other.AbteilungId
			&& string.Equals(StandardKommentar, other.StandardKommentar, StringComparison.OrdinalIgnoreCase)
			&& ErstellungsZeit == other.ErstellungsZeit
			&& (Werte != null || other.Werte != null ? other.Werte != null && Werte?.SequenceEqual(other.Werte) == true : true);
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as WLDynamischeTaetigkeitBase);
	}

	public override int GetHashCode()
	{
		HashCode h = new();
		h.Add(TaetigkeitVersionId);
		h.Add(AccountId);
		h.Add(TaetigkeitId);
		h.Add(DienstKey);
		h.Add(StartZeit);
		h.Add(EndZeit);
		h.Add(AbteilungId);
		h.Add(ErstellungsZeit);
		h.Add(StandardKommentar, StringComparer.OrdinalIgnoreCase);
		// A null Werte adds nothing to the hash, the same as an empty list.
		foreach (WlAufgabeWert werte in Werte ?? new List<WlAufgabeWert>())
		{
			h.Add(werte.GetHashCode());
		}
		return h.ToHashCode();
	}

	/// <summary>
	/// Diese Methode gibt eine Kopie des Objektes zurück, dabei werden vorhandene Attribute rekursiv kopiert.
	/// </summary>
	/// <exception cref="InvalidOperationException"></exception>
	public WLDynamischeTaetigkeitBase DeepClone()
	{
		// The first matching arm wins, so a type that derives from another listed type must appear
		// before it. Any other subclass throws instead of returning a shallow copy.
		return this switch
		{
			DurchgefuehrteKontrolleTaetigkeit dktbs => dktbs.DeepClone(),
			WlAuftrag wla => wla.DeepClone(),
			DurchgefuehrteTaetigkeit dt => dt.DeepClone(),
			_ => throw new InvalidOperationException($"Typ {GetType()} ist nicht implementiert"),
		};
	}
}
