/*
 * Read-only contract exposing an integer Stichtag, a billing interval and a reference interval for
 * mass runs.
 */
namespace Dralelin.Modules.Massenlaeufe
{
    public interface IHaveMassenlaufAbrechnungsZeitraum
    {
        int                       Stichtag           { get; }
        MassenlaufZeitraum        AbrechnungsZeitraum { get; }
        MassenlaufBezug           BezugsZeitraum     { get; }
    }
}
