/*
 * Holds an equipment group together with its items and can copy it on demand. DeepClone builds a
 * new group with a new list and rebuilds each item as a fresh AusruestungsItem. As a result,
 * changes to the clone's list or items leave the source untouched. ToString joins Kuerzel and
 * Bezeichnung for display.
 */
namespace Dralelin.Modules.WL.AusruestungsVerwaltung;

using Briraria;
using System.Diagnostics.CodeAnalysis;

[SuppressMessage("Design", "CA1052:Statische Klassen sollten static sein.", Justification = "WCF-Serialisierung")]
public sealed class AusruestungsGruppe : ICloner<AusruestungsGruppe>
{
	public int Id { get; set; }

	public string? Bezeichnung { get; set; }

	public string? Kuerzel { get; set; }

	public bool Aktiv { get; set; }

	public List<AusruestungsItem> AusruestungsItems { get; set; } = [];

	public AusruestungsGruppe DeepClone()
	{
		var group = new AusruestungsGruppe
		{
			Bezeichnung = this.Bezeichnung,
			Id = this.Id,
			Kuerzel = this.Kuerzel,
			Aktiv = this.Aktiv,
			AusruestungsItems = [],
		};

		foreach (var item in this.AusruestungsItems)
		{
			var newItem = new AusruestungsItem
			{
				Aktiv = item.Aktiv,
				Beschreibung = item.Beschreibung,
				GeraeteCode = item.GeraeteCode,
				Id = item.Id,
				Systemkennzeichnung = item.Systemkennzeichnung,
				GruppeId = item.GruppeId
			};
			group.AusruestungsItems.Add(newItem);
		}

		return group;
	}

	public override string ToString()
	{
		// Null parts become empty text in the concatenation: Kuerzel "AB" with Bezeichnung null
		// gives "AB - ".
		return this.Kuerzel + " - " + this.Bezeichnung;
	}
}
