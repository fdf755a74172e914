using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Art der Einzeichnung des Vorfallfahrausweises.
/// </summary>
[MessagePackObject]
public sealed class FahrausweisEinzugArt : StringCodeLongTextEntity
{
}
