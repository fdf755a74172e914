using System.Diagnostics.CodeAnalysis;
using Dralelin.Modules.WL.Taetigkeiten;
using Briraria;
using Briraria.Diagnostics;
using MessagePack;

namespace Dralelin.WL.Taetigkeiten;

/// <summary>
/// Die Grundinfos über den Wert der Tätigkeit.
/// </summary>
[MessagePackObject(true)]
public class WlAufgabeWert : IEquatable<WlAufgabeWert>, ICloner<WlAufgabeWert>
{
	/// <summary>
	/// Repräsentiert den eindeutigen Identifikator des Aufgabenwerts einer Aufgabe einer Taetigkeit.
	/// </summary>
	public Guid? AufgabeWertId { get; set; }

	public int TaetigkkeitId { get; set; }

	public int TaetigkkeitVersionId { get; set; }

	public int AufgabeId { get; set; }

	public AufgabenTyp AufgabenTyp { get; set; }

	/// <summary>
	/// Bei Text: Beinhaltet den Textwert der Aufgabe.
	/// Bei Verkettung: Beinhaltet den Textwert als Kombination aus Aufgabe.
	/// Bei Auswahl (Selection): Beinhaltet Der fett hervorgehobene Text von RV der Aufgabe dieses Aufgabenwerts.
	/// Bei Auswahl (Checkbox): Beinhaltet Den Wert der Aufgabe auswahl.
	/// Bei Auswahl (RadioButton): Beinhaltet Den regulären Wert der Aufgabe auswahl.
	/// </summary>
	public string? Wert { get; set; }

	public AufgabenSubTyp? AufgabenSubTyp { get; set; }

	public int? AufgabeSelectionEintragId { get; set; }

	public WlAufgabeWert()
	{
	}

	/// <summary>
	/// Initialisiert eine neue Instanz der WlAufgabeWert-Klasse mit der angegebenen Aufgabe.
	/// </summary>
	/// <param name="aufgabe">Die Aufgabe, der der Wert zugeordnet wird.</param>
	public WlAufgabeWert(Aufgabe aufgabe)
	{
		// Id and version must both be positive, because every value created from a task carries
		// both to link it back to its activity version.
		Assert.NotNull(aufgabe, nameof(aufgabe));
		Assert.That(aufgabe.TaetigkeitId > 0, nameof(aufgabe.TaetigkeitId));
		Assert.That(aufgabe.VersionId > 0, nameof(aufgabe.VersionId));

		AufgabeId = aufgabe.Id;
		// The value takes its type from the task's type definition at creation time, so it does
		// not follow later changes to the task.
		AufgabenTyp = aufgabe.Typ.AufgabenTyp;
		TaetigkkeitId = aufgabe.TaetigkeitId;
		TaetigkkeitVersionId = aufgabe.VersionId;
	}

	/// <summary>
	/// Initialisiert eine neue Instanz der WlAufgabeWert-Klasse mit dem angegebenen String Wert.
	/// </summary>
	/// <param name="value">Der Wert des WlAufgabeWert.</param>
	public WlAufgabeWert(string value)
	{
		// Only Wert is set here; the task and activity ids stay 0.
		Wert = value;
	}

	/// <summary>
	/// Initialisiert eine neue Instanz der WlAufgabeWert-Klasse mit der angegebenen Aufgabe, dem Wert und dem Aufgabenuntertyp.
	/// Siehe <see cref="AufgabenSubTyp"/> für die konkreten Subtypen.
	/// </summary>
	/// <param name="aufgabe">Die Aufgabe, der der Wert zugeordnet wird.</param>
	/// <param name="wert">Der Wert der Aufgabe.</param>
	/// <param name="aufgabenSubTyp">Der Untertyp der Aufgabe.</param>
	public WlAufgabeWert(Aufgabe aufgabe, string wert, AufgabenSubTyp aufgabenSubTyp)
		: this(aufgabe, wert)
	{
		AufgabenSubTyp = aufgabenSubTyp;
	}

	/// <summary>
	/// Initialisiert eine neue Instanz der WlAufgabeWert-Klasse mit der angegebenen Aufgabe
	/// und dem Aufgabenauswahl-Eintrag.
	/// </summary>
	/// <param name="aufgabe">Die Aufgabe, der der Wert zugeordnet wird.</param>
	/// <param name="aufgabeSelectionEintrag">Der Aufgabenauswahl-Eintrag <see cref="AufgabeSelectionEintrag"/>.</param>
	public WlAufgabeWert(Aufgabe aufgabe, AufgabeSelectionEintrag aufgabeSelectionEintrag)
		: this(aufgabe, aufgabeSelectionEintrag.Wert)
	{
		Assert.NotNull(aufgabeSelectionEintrag, nameof(aufgabeSelectionEintrag));

		// Links the value to the chosen entry so that GetWert can find it again by this id.
		AufgabeSelectionEintragId = aufgabeSelectionEintrag.Id;
	}

	/// <summary>
	/// Initialisiert eine neue Instanz der WlAufgabeWert-Klasse mit der angegebenen Aufgabe der Wert.
	/// </summary>
	/// <param name="aufgabe">Die Aufgabe, der der Wert zugeordnet wird.</param>
	/// <param name="wert">Der Wert des Ergebnisses.</param>
	public WlAufgabeWert(Aufgabe aufgabe, string wert)
		: this(aufgabe)
	{
		// A null value is rejected, but an empty string is accepted.
		Assert.NotNull(wert, nameof(wert));
		Wert = wert;
	}

	/// <summary>
	/// Vergleicht diese Instanz mit einer anderen WlAufgabeWert-Instanz.
	/// </summary>
	/// <param name="other">Die andere WlAufgabeWert-Instanz zum Vergleich.</param>
	/// <returns>true, wenn die Instanzen gleich sind, andernfalls false.</returns>
	public bool Equals(WlAufgabeWert other)
	{
		// Wert is compared ignoring case, so "Ja" and "ja" count as the same entry.
		return other != null
				&& (AufgabeWertId == other.AufgabeWertId)
				&& AufgabenSubTyp == other.AufgabenSubTyp
				&& string.Equals(Wert, other.Wert, StringComparison.OrdinalIgnoreCase)
				&& (AufgabeWertId == other.AufgabeWertId)
				&& (AufgabeSelectionEintragId == other.AufgabeSelectionEintragId)
				&& AufgabenTyp == other.AufgabenTyp;
	}

	/// <summary>
	/// Vergleicht diese Instanz mit einem beliebigen Objekt.
	/// </summary>
	/// <param name="obj">Das Objekt zum Vergleich.</param>
	/// <returns>true, wenn die Instanz und das Objekt gleich sind, andernfalls false.</returns>
	public override bool Equals(object? obj)
	{
		return Equals(obj as WlAufgabeWert);
	}

	/// <summary>
	/// Berechnet den Hashwert für diese Instanz.
	/// </summary>
	/// <returns>Ein Hashwert für die Instanz.</returns>
	public override int GetHashCode()
	{
		return HashCode.Combine(AufgabeWertId, AufgabenSubTyp, Wert is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Wert), AufgabeWertId);
	}

	/// <summary>
	/// Erstellt eine tiefe Kopie der Instanz.
	/// </summary>
	/// <returns>Eine Kopie des WlAufgabeWert-Objekts.</returns>
	public WlAufgabeWert DeepClone()
	{
		// Every member is a value type or a string, so copying the members is enough for a full
		// copy.
		return new WlAufgabeWert
		{
			AufgabeWertId = AufgabeWertId,
			AufgabenTyp = AufgabenTyp,
			TaetigkkeitId = TaetigkkeitId,
			TaetigkkeitVersionId = TaetigkkeitVersionId,
			AufgabeId = AufgabeId,
			AufgabenSubTyp = AufgabenSubTyp,
			Wert = Wert,
			AufgabeSelectionEintragId = AufgabeSelectionEintragId,
		};
	}
}
