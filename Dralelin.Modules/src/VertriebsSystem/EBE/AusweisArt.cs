using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Ausweisart.
/// </summary>
[MessagePackObject]
public sealed class AusweisArt : StringCodeLongTextEntity
{
}
