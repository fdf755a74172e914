using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Art des Verhaltens des Fahrgasts zum Vorfallfahrgast.
/// </summary>
[MessagePackObject]
public sealed class FahrgastVerhalten : StringCodeLongTextEntity
{
}
