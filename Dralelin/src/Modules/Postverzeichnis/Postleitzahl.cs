/*
 * MessagePack record that links a postcode string to OrtId and BundeslandId under fixed integer
 * keys.
 */
using MessagePack;

namespace Dralelin.Modules.Postverzeichnis;

[MessagePackObject]
public sealed class Postleitzahl {
    [Key(0)]
    public string PostleitzahlId { get; set; }

    [Key(1)]
    public int OrtId { get; set; }

    [Key(2)]
    public int BundeslandId { get; set; }
}
