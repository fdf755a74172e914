/*
 * Describes a dynamic form by id and name as an ordered list of its field definitions.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

public sealed class DynamicDataFormDefinition
{
    public required string Id { get; set; }

    public required string Name { get; set; }

    public required IList<DynamicFormFieldDefinition> Fields { get; set; }
}
