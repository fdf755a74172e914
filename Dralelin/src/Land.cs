/*
 * Country entity with a string code and extra attributes such as EU membership and sort order,
 * which can be cloned into a new instance.
 */
namespace Dralelin;

using Briraria;
using MessagePack;

[MessagePackObject]
public sealed class Land:StringCodeLongTextEntity,ICloneable<Land>
{
	[Key(200)]
	public string Nationalitaet { get; set; }

	[Key(201)]
	public bool IstEUMitglied { get; set; }

	[Key(202)]
	public string Iso3 { get; set; }

	[Key(203)]
	public string PostKz { get; set; }

	[Key(204)]
	public int SortOrder { get; set; }

	[Key(205)]
	public bool VertriebsAnzeige { get; set; }

	/// <summary>
	/// Builds a new Land from the listed properties; the strings are shared references.
	/// </summary>
	public Land Clone() => new Land { Code = Code, Description = Description, IstEUMitglied = IstEUMitglied, Iso3 = Iso3, PostKz = PostKz, SortOrder = SortOrder, VertriebsAnzeige = VertriebsAnzeige };
	object System.ICloneable.Clone() => Clone();
}
