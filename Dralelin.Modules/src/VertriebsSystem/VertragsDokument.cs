/*
 * Pairs a VertragKey with a Dokument so that both are serialized together by MessagePack.
 */
using Dralelin.Modules.DokumentenArchiv;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
public sealed class VertragsDokument
{
	[Key(0)]
	public VertragKey VertragKey { get; set; }

	[Key(1)]
	public Dokument Dokument { get; set; }
}
