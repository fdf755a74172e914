/*
 * A code and description entity whose code is an int; it adds no members.
 */
namespace Dralelin;

using MessagePack;

[MessagePackObject]
public sealed class BuchungsKreis:CodeLongTextEntity<int>
{ }
