/*
 * Holds an area's display name and its number, both stored as strings.
 */
namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public sealed class Gebiet
    {
        public required string Bezeichnung { get; set; }
        public required string Nummer { get; set; }
    }
}
