/*
 * MessagePack record of one street, tied to OrtId and a postcode under fixed keys. StrassenName
 * may be null.
 */
using MessagePack;

namespace Dralelin.Modules.Postverzeichnis;

[MessagePackObject]
public sealed class Strasse {
    [Key(0)]
    public int OrtId { get; set; }

    [Key(1)]
    public long StrasseId { get; set; }

    [Key(2)]
    public string? StrassenName { get; set; }

    [Key(3)]
    public string PostleitzahlId { get; set; }
}
