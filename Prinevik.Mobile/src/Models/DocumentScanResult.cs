/*
 * Values from a document scan; nullable members default to null, while Geschlecht, a non-nullable
 * Geschlechter value, defaults to that type's zero value.
 */
namespace Prinevik.Mobile.Models
{
    public sealed class DocumentScanResult : ScanResult
    {
        public string? Ausweisnummer { get; set; }

        public string? Vorname { get; set; }

        public string? Nachname { get; set; }

        public DateTime? Geburtsdatum { get; set; }

        public string? Aussteller { get; set; }

        public Geschlechter Geschlecht { get; set; }

        public DateTime? Ausstellungsdatum { get; set; }
    }
}
