using System.Xml.Serialization;
using Dralelin.Modules.WL.Dienstplan;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Taetigkeiten;

/// <summary>
/// Beinhaltet die Informationen, ob und wann eine Taetigkeit begonnen und beendet wurde.
/// </summary>
[MessagePackObject(true)]
public class DurchgefuehrteTaetigkeit : WLDynamischeTaetigkeitBase, IEquatable<DurchgefuehrteTaetigkeit>, ICloner<DurchgefuehrteTaetigkeit>
{
	/// <summary>
	/// Die Id.
	/// </summary>
	public required Guid DurchgefuehrteTaetigkeitId { get; set; }

	/// <summary>
	/// Der Start (kann abweichen).
	/// </summary>
	public override required DateTime? StartZeit { get; set; }

	/// <summary>
	/// Der Account zu dem die Taetigkeit gehört.
	/// </summary>
	public override required int? AccountId { get; set; }

	/// <summary>
	/// Der tatsächliche Startzeitpunkt des zuzugeordnenden Dienstes. Wenn der Dienst Echo ist sollte die Tätigkeit Kontrolle zugeordnet werden.
	/// DE: Tatsächliche Start des Diensten, die vom Mitarbeiter begonnen wurde
	/// </summary>
	public DateTime? DienstStartZeit { get; set; }

	/// <summary>
	/// Das tatsächliche Ende des zuzugeordnenden Dienstes. Wenn der Dienst Echo ist sollte die Tätigkeit Kontrolle zugeordnet werden.
	/// DE: Tatsächliche Ende des Diensten, die vom Mitarbeiter beendet wurde
	/// </summary>
	public DateTime? DienstEndeZeit { get; set; }

	[XmlIgnore]
	[IgnoreMember]
	public override TaetigkeitenStatus Status
	{
		get
		{
			return GetStatus();
		}
	}

	/// <summary>
	/// Rejection is checked before "seen", so an order that is both rejected and seen shows as
	/// rejected. With a null AuftragStatus, or both flags false, the status falls back to the
	/// start/end rule of the base class.
	/// </summary>
	private TaetigkeitenStatus GetStatus()
	{
		if (AuftragStatus?.AuftragAbgelehnt ?? false)
		{
			return TaetigkeitenStatus.Abgelehnt;
		}

		if (AuftragStatus?.AuftragAngesehen ?? false)
		{
			return TaetigkeitenStatus.Gesehen;
		}

		return base.Status;
	}

	public bool Equals(DurchgefuehrteTaetigkeit other)
	{
		// The base comparison covers times, account, activity and values; only the id and
		// AuftragStatus are added here.
		return other != null
				&& base.Equals(other)
				&& DurchgefuehrteTaetigkeitId == other.DurchgefuehrteTaetigkeitId
				&& object.Equals(AuftragStatus, other.AuftragStatus);
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as DurchgefuehrteTaetigkeit);
	}

	public override int GetHashCode()
	{
		HashCode h = new();
		h.Add(base.GetHashCode());
		h.Add(DurchgefuehrteTaetigkeitId);
		return h.ToHashCode();
	}

	/// <summary>
	/// Wir brauchen eine tiefe Kopie, um die Auftriäge Lokal zu bearbeiten.
	/// </summary>
	/// <returns>Kopie des Objektes.</returns>
	public DurchgefuehrteTaetigkeit DeepClone()
	{
		// Reference members are cloned as in WlAuftrag, so the copy can be edited locally without
		// touching the source.
		return new DurchgefuehrteTaetigkeit
		{
			DurchgefuehrteTaetigkeitId = DurchgefuehrteTaetigkeitId,
			AccountId = AccountId,
			DienstKey = DienstKey,
			StartZeit = StartZeit,
			EndZeit = EndZeit,
			AbteilungId = AbteilungId,
			ErstellungsZeit = ErstellungsZeit,
			StandardKommentar = StandardKommentar,

			Taetigkeit = Taetigkeit?.DeepClone(),
			AuftragStatus = AuftragStatus?.DeepClone(),
			DienstStartZeit = DienstStartZeit,
			DienstEndeZeit = DienstEndeZeit,
			Werte = Werte?.Select(w => w.DeepClone()).ToList(),
		};
	}
}

public class DurchgefuehrteTaetigkeitenContext
{
	public required Guid DurchgefuehrteTaetigkeitenId { get; set; }

	public required int TaetigkeitId { get; set; }

	/// <summary>
	/// Because the property is required, callers must still set it; the initializer value 1 is only
	/// a default.
	/// </summary>
	public required int TaetigkeitVersionId { get; set; } = 1;

	public required int AccountId { get; set; }

	public DienstKey? DienstKey { get; set; }

	/// <summary>
	/// DE: Der Zeitpunkt des Begins der Taetigkeit
	/// </summary>
	public required DateTime StartZeit { get; set; }

	/// <summary>
	/// DE: Der Zeitpunkt des Endes der Taetigkeit
	/// </summary>
	public DateTime? EndZeit { get; set; }

	public List<WlAufgabeWert>? Werte { get; set; }
}
