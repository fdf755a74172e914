/*
 * Payment terminal data serialized by MessagePack as an array with integer keys 1 to 5, so
 * changing a key number changes the serialized layout.
 */
using MessagePack;
using System;

namespace Dralelin.Modules.WL.PayTerminal;

[MessagePackObject]
public sealed class SixPayTerminal
{
	[Key(1)]
	public required Guid Id { get; set; }

	[Key(2)]
    public required string QrCodeUid { get; set; }

	[Key(3)]
    public required string Geraetenummer { get; set; }

	[Key(4)]
    public required string Bezeichnung { get; set; }

	[Key(5)]
	public bool Aktiv { get; set; }
}
