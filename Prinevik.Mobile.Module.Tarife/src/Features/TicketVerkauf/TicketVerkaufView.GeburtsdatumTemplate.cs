/*
 * Builds a data template holding a date picker with a placeholder text, whose selected date is
 * bound to the Value property of its templated parent.
 */
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.DatePicker;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketVerkauf;

public partial class TicketVerkaufView : ViewBase
{

    private static DataTemplate CreateGeburtsdatumTemplate()
    {
        return new DataTemplate(() =>
        {
            var datePicker = new OutlinedDatePickerControl();
            datePicker.SetValue(OutlinedDatePickerControl.PlaceholderValueProperty, "Geburtsdatum");
            // Two-way, so a date the user picks is written back to that parent's Value, and
            // changes to Value show in the picker.
            datePicker.SetBinding(
                OutlinedDatePickerControl.SelectedDateProperty,
                new Binding("Value", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent));
            return datePicker;
        });
    }
}
