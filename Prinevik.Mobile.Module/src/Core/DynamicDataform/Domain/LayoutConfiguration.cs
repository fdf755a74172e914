/*
 * Grid placement of a form field; it defaults to a single cell in column 0, with GridRow set to
 * -1.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

public sealed class LayoutConfiguration
{
    public int GridRow { get; set; } = -1;

    public int GridRowSpan { get; set; } = 1;

    public int GridColumn { get; set; } = 0;

    public int GridColumnSpan { get; set; } = 1;
}
