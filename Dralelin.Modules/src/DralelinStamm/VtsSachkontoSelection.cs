/*
 * Adds no members and only marks the string-keyed base for MessagePack serialization.
 */
using MessagePack;

namespace Dralelin.Modules.DralelinStamm;

[MessagePackObject]
public sealed class VtsSachkontoSelection : CodeLongTextEntity<string>
{
}
