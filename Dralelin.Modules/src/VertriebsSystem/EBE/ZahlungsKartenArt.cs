/*
 * Code-and-text reference entry with no fields beyond its base, serialized via MessagePack.
 */
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

[MessagePackObject]
public sealed class ZahlungsKartenArt : StringCodeLongTextEntity
{
}
