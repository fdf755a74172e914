/*
 * MessagePack pair linking a VertragKey to a FileKey, serialized at keys 0 and 1.
 */
using Dralelin.Modules.DokumentenArchiv;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.Shared.Domain;

[MessagePackObject]
public sealed class VertragsFileKey
{
    [Key(0)]
    public VertragKey VertragKey { get; set; }
    [Key(1)]
    public FileKey FileKey { get; set; }
}
