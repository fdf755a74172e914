/*
 * Describes one fixed-width field: the exact type it expects, its width and the pad character
 * added on the right.
 */
namespace Briraria.Storage;

public sealed class FixedLengthFieldSchema
{
    public Type Typ { get; set; }

    public int Length { get; set; }

    public char FillCharacter { get; set; }

    public FixedLengthFieldSchema(Type typ)
    {
        this.Typ = typ;
    }
}
