/*
 * Represents an order that adds an order id, a deletion time and a required target date to the
 * shared activity data. Status reports Geloescht as soon as GeloeschtAm is set and otherwise uses
 * the base start/end rule. DeepClone copies every field and clones the nested Taetigkeit,
 * AuftragStatus and Werte.
 */
using System.Xml.Serialization;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Taetigkeiten;

[MessagePackObject(true)]
public class WlAuftrag : WLDynamischeTaetigkeitBase, IEquatable<WlAuftrag>, ICloner<WlAuftrag>
{
	public int? AuftragId { get; set; }

	public DateTime? GeloeschtAm { get; set; }

	public required DateTime VorgabeDatum { get; set; }

	[XmlIgnore]
	[IgnoreMember]
	public override TaetigkeitenStatus Status
	{
		get
		{
			return GetStatus();
		}
	}

	private TaetigkeitenStatus GetStatus()
	{
		// Deletion wins over the times: an order that was started, ended and then deleted reports
		// Geloescht, not Beendet.
		if (GeloeschtAm.HasValue)
		{
			return TaetigkeitenStatus.Geloescht;
		}

		return base.Status;
	}

	public bool Equals(WlAuftrag other)
	{
		// base.Equals returns false for null, so other is non-null by the time its fields are
		// read.
		if (base.Equals(other) && other != null && VorgabeDatum == other.VorgabeDatum)
		{
			int? auftragId = AuftragId;

			int? otherAuftragId = other.AuftragId;
			// Two null ids are equal, but null and 0 are not, because HasValue must also match.
			if (auftragId.GetValueOrDefault() == otherAuftragId.GetValueOrDefault() && auftragId.HasValue == otherAuftragId.HasValue)
			{
				DateTime? geloeschtAm = GeloeschtAm;
				DateTime? otherGeloeschtAm = other.GeloeschtAm;
				if ((geloeschtAm.HasValue == otherGeloeschtAm.HasValue) ? (geloeschtAm.HasValue ? (geloeschtAm.GetValueOrDefault() == otherGeloeschtAm.GetValueOrDefault()) : true) : false)
				{
					return Status == other.Status;
				}
			}
		}

		return false;
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as WlAuftrag);
	}

	/// <summary>
	/// Wir brauchen eine tiefe Kopie, um die Auftriäge Lokal zu bearbeiten.
	/// </summary>
	/// <returns>Kopie des Objektes.</returns>
	public WlAuftrag DeepClone()
	{
		return new WlAuftrag
		{
			AuftragId = AuftragId,
			AuftragStatus = AuftragStatus?.DeepClone(),
			AccountId = AccountId,
			DienstKey = DienstKey,
			AbteilungId = AbteilungId,
			ErstellungsZeit = ErstellungsZeit,
			VorgabeDatum = VorgabeDatum,
			StandardKommentar = StandardKommentar,

			StartZeit = StartZeit,
			EndZeit = EndZeit,
			GeloeschtAm = GeloeschtAm,

			Taetigkeit = Taetigkeit?.DeepClone(),
			Werte = Werte?.Select(w => w.DeepClone()).ToList(),
		};
	}

	public override int GetHashCode()
	{
		HashCode h = new();
		// Mixes the base hash with the order's own fields.
		h.Add(base.GetHashCode());
		h.Add(AuftragId);
		h.Add(VorgabeDatum);
		h.Add(GeloeschtAm);
		return h.ToHashCode();
	}
}
