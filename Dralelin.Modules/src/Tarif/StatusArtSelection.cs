using System;
using System.Runtime.Serialization;
using MessagePack;

namespace Dralelin.Modules.Tarif;

/// <summary>
/// Transport-only selection item with no table mapping. MessagePack keys 0 and 1 and the DataMember
/// orders are the wire format, so renumbering breaks existing payloads.
/// </summary>
[MessagePackObject]
[DataContract]
public sealed class StatusArtSelection
{
	/// <summary>
	/// Die Wert/Index der Statuses.
	/// </summary>
	[Key(0)]
	[DataMember(Order = 1)]
	public int Value { get; set; }

	/// <summary>
	/// Die anzeigende Text.
	/// </summary>
	[Key(1)]
	[DataMember(Order = 2)]
	public string? Text { get; set; }

	/// <summary>
	/// Null when Text is unset, so a list showing these items shows an empty entry.
	/// </summary>
	public override string? ToString()
	{
		return Text;
	}
}
