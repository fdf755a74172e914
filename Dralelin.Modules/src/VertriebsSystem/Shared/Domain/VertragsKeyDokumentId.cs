/*
 * MessagePack pair linking a VertragKey to an integer DokumentId at keys 0 and 1.
 */
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.Shared.Domain;

[MessagePackObject]
public sealed class VertragsKeyDokumentId
{
    [Key(0)]
    public VertragKey VertragKey { get; set; }
    [Key(1)]
    public int DokumentId { get; set; }
}
