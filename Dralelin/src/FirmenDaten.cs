/*
 * Company address and tax-id record belonging to a Mandant, stored as a database entity and
 * serialized by MessagePack.
 */
namespace Dralelin;

using MessagePack;
using System;

[Serializable]
[MessagePackObject]
public sealed class FirmenDaten:DbEntity
{
	/// <summary>
	/// Keys start at 200, above the base entity's keys 0 and 1. Every string defaults to empty
	/// rather than null.
	/// </summary>
	[Key(200)]
	public int MandantFirmaId { get; set; }
	[Key(201)]
	public int MandantId { get; set; }
	[Key(202)]
	public string FirmenName { get; set; } = string.Empty;
	[Key(203)]
	public string FirmenStrasse { get; set; } = string.Empty;
	[Key(204)]
	public string FirmenHausNr { get; set; } = string.Empty;
	[Key(205)]
	public string FirmenHausNrZusatz { get; set; } = string.Empty;
	[Key(206)]
	public string FirmenPostfachNr { get; set; } = string.Empty;
	[Key(207)]
	public string FirmenPLZ { get; set; } = string.Empty;
	[Key(208)]
	public string FirmenOrt { get; set; } = string.Empty;
	[Key(209)]
	public string FirmenLandId { get; set; } = string.Empty;
	[Key(210)]
	public string FirmenUStIdNr { get; set; } = string.Empty;
}
