using System.Diagnostics.CodeAnalysis;
using Briraria;
using Briraria.Collections;
using MessagePack;

namespace Dralelin.WL.Taetigkeiten;

/// <summary>
/// DTO zur Repräsentation einer Tätigkeit.
/// </summary>
[MessagePackObject(false)]
public sealed class Taetigkeit : DbEntity, IEquatable<Taetigkeit>, ICloner<Taetigkeit>
{
	/// <summary>
	/// DE: Der Versionsidentifikator der Tätigkeit.
	/// </summary>
	[Key(3)]
	public int VersionId { get; set; } = 1;

	/// <summary>
	/// DE: Der Identifikator der Tätigkeit.
	/// </summary>
	[Key(2)]
	public int Id { get; set; }

	/// <summary>
	/// DE: Die Bezeichnung der Tätigkeit.
	/// </summary>
	[Key(4)]
	public string Bezeichnung { get; set; }

	/// <summary>
	/// DE: Die Beschreibung der Tätigkeit.
	/// </summary>
	[Key(5)]
	public string Beschreibung { get; set; }

	/// <summary>
	/// DE: Gibt an, ob die Tätigkeit derzeit aktiv ist.
	/// </summary>
	[Key(6)]
	public bool Aktiv { get; set; }

	/// <summary>
	/// DE: Gibt an, ob die Tätigkeit veröffentlicht ist.
	/// </summary>
	[Key(7)]
	public bool Veroeffentlicht { get; set; }

	/// <summary>
	/// DE: Die negative Zeitabweichung in Tagen für die Tätigkeit.
	/// </summary>
	[Key(8)]
	public int ZeitAbweichungNegativ { get; set; }

	/// <summary>
	/// DE: Die positive Zeitabweichung in Tagen für die Tätigkeit.
	/// </summary>
	[Key(9)]
	public int ZeitAbweichungPositiv { get; set; }

	[Key(10)]
	public int? SortOrder { get; set; }

	[Key (11)]
	public List<Aufgabe> Aufgaben { get; set; }

	public Taetigkeit()
	{
		Aufgaben = new List<Aufgabe>();
	}
	
	/// <summary>
	/// The match is exact and case-sensitive. "Warten" is hidden from the editor but is not a
	/// control activity; the three control names are hidden as well.
	/// </summary>
	public bool IsSichtbarForEditor()
	{
		bool r;
		switch (Bezeichnung)
		{
			case "Intensivkontrolle":
			case "Warten":
			case "Bahnsteigkontrolle":
			case "Kontrolle":
				r = false;
				break;
			default:
				r = true;
				break;
		}
		return r;
	}

	/// <summary>
	/// Same case-sensitive matching as IsSichtbarForEditor, but "Warten" is left out.
	/// </summary>
	public bool IsKontrolle()
	{
		bool r;
		switch (Bezeichnung)
		{
			case "Intensivkontrolle":
			case "Bahnsteigkontrolle":
			case "Kontrolle":
				r = true;
				break;
			default:
				r = false;
				break;
		}
		return r;
	}

    /// <summary>
    /// Unlike the two checks above, this one ignores case and only hides "Warten".
    /// </summary>
    public bool IsSichtbar()
	{
		return !string.Equals(Bezeichnung, "Warten", StringComparison.OrdinalIgnoreCase);
    }

    public override string ToString()
	{
		return Bezeichnung;
	}

	/// <summary>
	/// The name is compared ignoring case, while Aufgaben must match element by element in the same
	/// order; a null Aufgaben list equals only a null list.
	/// </summary>
	public bool Equals([AllowNull] Taetigkeit other)
	{
		return other != null
				&& Id == other.Id
				&& string.Equals(Bezeichnung, other.Bezeichnung, StringComparison.OrdinalIgnoreCase)
				&& (Aufgaben == other.Aufgaben
					|| (Aufgaben != null && other.Aufgaben != null && Aufgaben.SequenceEqual(other.Aufgaben)));
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as Taetigkeit);
	}

	/// <summary>
	/// Uses only Id and Bezeichnung, a subset of what Equals compares, the name ignoring case as in
	/// Equals, so equal objects still hash alike.
	/// </summary>
	public override int GetHashCode()
	{
		return HashCode.Combine(Id, Bezeichnung == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Bezeichnung));
	}

	/// <summary>
	/// Aufgaben entries are cloned one by one, so editing a task in the copy does not change the
	/// catalogue entry.
	/// </summary>
	public Taetigkeit DeepClone()
	{
		return new Taetigkeit
		{
			Aktiv = Aktiv,
			Bezeichnung = Bezeichnung,
			Beschreibung = Beschreibung,
			Id = Id,
			VersionId = VersionId,
			RV = RV,
			Veroeffentlicht = Veroeffentlicht,
			ZeitAbweichungNegativ = ZeitAbweichungNegativ,
			ZeitAbweichungPositiv = ZeitAbweichungPositiv,
			SortOrder = SortOrder,
			Aufgaben = Aufgaben?.DeepCloneSequence()?.ToList() ?? null,
		};
	}
}
