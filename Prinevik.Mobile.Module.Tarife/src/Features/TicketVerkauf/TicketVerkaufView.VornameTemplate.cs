using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Entry;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketVerkauf;

/// <summary>
/// Represents the ticket sales view within the PRINEVIK Mobile application.
/// </summary>
public partial class TicketVerkaufView : ViewBase
{
    /// <summary>
    /// Creates the template for the first name entry, whose selected value is bound to its own value.
    /// </summary>
    private static DataTemplate CreateVornameEntryTemplate()
    {
        // The factory runs per use, giving each entry its own control and self-binding.
        return new DataTemplate(() =>
        {
            var vornameEntry = new OutlinedEntryControl();
            vornameEntry.SetValue(OutlinedEntryControl.PlaceholderValueProperty, "Vorname");
            // The "Value" path resolves on this same control, so SelectedValue and Value stay in
            // step both ways, regardless of BindingContext.
            vornameEntry.SetBinding(
                OutlinedEntryControl.SelectedValueProperty,
                new Binding("Value", BindingMode.TwoWay, source: RelativeBindingSource.Self));
            return vornameEntry;
        });
    }
}
