/*
 * Optional postal address parts of a person, serialized by member name through MessagePack.
 */
using MessagePack;
namespace Dralelin.Modules.WL.Mehrgebuehr;
using Briraria.Domain.Annotations;

[MessagePackObject(true)]
public sealed class WlAdresse
{
    public string? Land { get; set; }
    public string? LandCode { get; set; }
    public string? Ort { get; set; }
    public string? Postleitzahl { get; set; }
    public string? Strasse { get; set; }
    public string? Hausnummer { get; set; }
    public string? HausnummerZusatz { get; set; }
}
