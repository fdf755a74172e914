/*
 * A task within a Taetigkeit, typed by AufgabeTyp and optionally holding selection entries that
 * can be looked up by text or by id. It builds WlAufgabeWert values from itself and compares by
 * id, version, type, order, mandatory flag and name. Cloning deep-copies the type and the entries.
 */
namespace Dralelin.WL.Taetigkeiten;

using Briraria;
using Briraria.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin;
using Dralelin.Modules.WL.Taetigkeiten;
using MessagePack;

[MessagePackObject(keyAsPropertyName: true)]
public sealed class Aufgabe:DbEntity,IEquatable<Aufgabe>,ICloner<Aufgabe>
{
	public Int32 Id { get; set; }
	/// <summary>
	/// New tasks start at version 1.
	/// </summary>
	public Int32 VersionId { get; set; } = 1;
	public Int32 TaetigkeitId { get; set; }
	public Boolean Aktiv { get; set; }
	public Boolean Pflicht { get; set; }
	public Int32 SortOrder { get; set; }

	public string TaetigkeitAufgabenBezeichnung { get; set; }

	public AufgabeTyp Typ { get; set; }

	[Key(10)]
	public List<AufgabeSelectionEintrag> ListenEintraege { get; set; }

	/// <summary>
	/// Leaves ListenEintraege null, which is why the lookups check for null.
	/// </summary>
	public Aufgabe()
	{ }

	public Aufgabe(AufgabeTyp typ)
	{
		Assert.NotNull(typ,nameof(typ));

		this.Typ = typ;
		this.ListenEintraege = new List<AufgabeSelectionEintrag>();
	}

	/// <summary>
	/// Anhand der Bezeichnung kann der Listeneintrag bestimmt werden.
	/// </summary>
	/// <param name="bezeichnung">Listen Bezeichnung</param>
	public AufgabeSelectionEintrag GetSelectionEintrag(string bezeichnung)
	{
		var eintraege = this.ListenEintraege;
		if (eintraege == null) return null;
		// Returns the first entry whose Wert matches ignoring case, e.g. "ja" finds "Ja"; returns
		// null when none matches.
		return eintraege.FirstOrDefault(eintrag => string.Equals(eintrag.Wert,bezeichnung,StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// Anhand der Id kann der Listeneintrag bestimmt werden.
	/// </summary>
	/// <param name="id">Listen Id</param>
	public AufgabeSelectionEintrag GetSelectionEintrag(Int32 id)
	{		
		var eintraege = this.ListenEintraege;
		if (eintraege == null) return null;
		// If ids repeat, the first entry with that id wins.
		return eintraege.FirstOrDefault(eintrag => eintrag.Id == id);
	}

	public WlAufgabeWert ErstellteAufgabeWert(string wert,AufgabenSubTyp aufgabenSubTyp)
	{
		return new WlAufgabeWert(this,wert,aufgabenSubTyp);
	}

	public WlAufgabeWert ErstellteAufgabeWert(string wert)
	{
		return new WlAufgabeWert(this,wert);
	}
	public WlAufgabeWert ErstellteAufgabeWert(AufgabeSelectionEintrag aufgabeSelectionEintrag)
	{
		return new WlAufgabeWert(this,aufgabeSelectionEintrag);
	}

	#region Implement IEquatable<Aufgabe>
	/// <summary>
	/// Aktiv, TaetigkeitId and the entries are not compared. Typ must be non-null because its
	/// Equals is called.
	/// </summary>
	public bool Equals(Aufgabe other)
	{
		return other != null &&
			Id == other.Id &&
			VersionId == other.VersionId &&
			Typ.Equals(other.Typ) &&
			SortOrder == other.SortOrder &&
			Pflicht == other.Pflicht &&
			string.Equals(TaetigkeitAufgabenBezeichnung,other.TaetigkeitAufgabenBezeichnung,StringComparison.OrdinalIgnoreCase);
	}
	public override bool Equals(object obj) => Equals(obj as Aufgabe);
	/// <summary>
	/// Leaves out the name, which keeps hashes consistent with its case-insensitive comparison.
	/// </summary>
	public override int GetHashCode() => HashCode.Combine(Id,VersionId,Typ,SortOrder,Pflicht);
	#endregion

	public Aufgabe DeepClone()
	{
		// A null entry list stays null in the clone; otherwise each entry is cloned into a new
		// list.
		return new Aufgabe(this.Typ.DeepClone())
		{
			Id = this.Id,
			VersionId = this.VersionId,
			TaetigkeitId = this.TaetigkeitId,
			Typ = this.Typ.DeepClone(),
			Aktiv = this.Aktiv,
			Pflicht = this.Pflicht,
			SortOrder = this.SortOrder,
			TaetigkeitAufgabenBezeichnung = this.TaetigkeitAufgabenBezeichnung,
			ListenEintraege = this.ListenEintraege?.Select(x => x.DeepClone())?.ToList()
		};
	}
}
