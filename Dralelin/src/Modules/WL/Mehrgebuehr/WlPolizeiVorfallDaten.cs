/*
 * Two optional police-related texts attached to an incident, serialized by member name.
 */
using MessagePack;

namespace Dralelin.Modules.WL.Mehrgebuehr;

[MessagePackObject(true)]
public sealed class WlPolizeiVorfallDaten()
{
    public string? PolizeiDienstnummer { get; set; }
    public string? FunkwagenWachzimmer { get; set; }
}
