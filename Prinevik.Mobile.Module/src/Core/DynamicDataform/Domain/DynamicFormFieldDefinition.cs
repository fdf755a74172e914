/*
 * Describes one field of a dynamic form: its id, name and label, the data type or custom type that
 * decides its control, validation rules, default and selected values, an optional command,
 * free-form configuration, a database source or fixed list for choices, and where it sits in the
 * form grid.
 */
using System.ComponentModel.DataAnnotations;
using Dralelin.WL.Taetigkeiten;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

public sealed class DynamicFormFieldDefinition
{
    public required string Id { get; set; }

    public required string Name { get; set; }

    public required string DisplayName { get; set; }

    public DataType? DataType { get; set; }

    public IList<ValidationAttribute> ValidationRules { get; set; } = new List<ValidationAttribute>();

    public CustomDataTyp? CustomDataTyp { get; set; }

    public DataFormControlTemplate? ControlTemplate { get; set; }

    public Action Command { get; set; }

    public object DefaultValue { get; set; }

    public object SelectedValue { get; set; }

    /// <summary>
    /// Configuration keys are compared without regard to case, so "Width" and "width" address the
    /// same entry.
    /// </summary>
    public CaseInsensitiveDictionary<object> Configuration { get; set; } = new ();

    public DatabaseSource DatabaseSource { get; set; }

    public List<AufgabeSelectionEintrag> CustomListItems { get; set; }

    public LayoutConfiguration Layout { get; set; } = new ();
}
