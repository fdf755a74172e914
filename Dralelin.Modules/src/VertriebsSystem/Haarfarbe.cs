/*
 * MessagePack-serializable code entity; all of its members come from StringCodeLongTextEntity.
 */
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject]
public sealed class Haarfarbe : StringCodeLongTextEntity
{
    public Haarfarbe()
    {
    }
}
