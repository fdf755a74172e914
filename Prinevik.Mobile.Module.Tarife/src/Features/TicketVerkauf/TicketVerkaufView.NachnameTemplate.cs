/*
 * Builds a MAUI data template that creates a surname entry whose selected value is two-way bound
 * to a property on the same control.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Entry;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketVerkauf;

public partial class TicketVerkaufView
{
    /// <summary>
    /// The factory runs on each instantiation, so every use of the template gets its own entry
    /// control.
    /// </summary>
    private static DataTemplate CreateNachnameTemplate() => new DataTemplate(() =>
    {
        var entry = new OutlinedEntryControl();
        entry.SetValue(OutlinedEntryControl.PlaceholderValueProperty, "Nachname");
        // The Self source resolves "Value" against the entry rather than its BindingContext, and
        // TwoWay writes SelectedValue changes back to it.
        entry.SetBinding(
            OutlinedEntryControl.SelectedValueProperty,
            new Binding("Value", BindingMode.TwoWay, source: RelativeBindingSource.Self));
        return entry;
    });
}
