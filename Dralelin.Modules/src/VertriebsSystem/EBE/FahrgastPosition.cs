using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Art der Position des Fahrgasts zum Vorfallfahrgast.
/// </summary>
[MessagePackObject]
public sealed class FahrgastPosition : StringCodeLongTextEntity
{
}
