/*
 * MessagePack contract for one locality; each Key number fixes a member's serialized position.
 * OrtnameMitZusatz is computed on read and not serialized.
 */
using MessagePack;

namespace Dralelin.Modules.Postverzeichnis;

[MessagePackObject]
public sealed class Ortschaft {
    [Key(0)]
    public int OrtId { get; set; }

    [Key(1)]
    public string OrtName { get; set; }

    [Key(2)]
    public string OrtNameZusatz { get; set; }

    [Key(3)]
    public int BundeslandId { get; set; }

    /// <summary>
    /// Ortname und Zusatz des Ortes (falls vorhanden)
    /// </summary>
    [IgnoreMember]
    public string OrtnameMitZusatz => OrtName + " " + OrtNameZusatz;
}
