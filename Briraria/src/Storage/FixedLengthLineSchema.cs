/*
 * Lists the field descriptions of one fixed-width line in order; it starts empty.
 */
namespace Briraria.Storage;

public sealed class FixedLengthLineSchema
{
    public FixedLengthFieldSchema[] FieldSchemas { get; set; } = Array.Empty<FixedLengthFieldSchema>();
}
