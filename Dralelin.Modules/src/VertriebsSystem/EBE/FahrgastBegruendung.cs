using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Art der Begründung zum Vorfallfahrgast.
/// </summary>
[MessagePackObject]
public sealed class FahrgastBegruendung : StringCodeLongTextEntity
{
}
