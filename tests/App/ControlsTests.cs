using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Prinevik.Mobile.CustomControls.DateTimePicker;
using Xunit;
using static Tests.App.TestSeams;

namespace Tests.App;

/// <summary>The date and time picker of the custom controls: its shown text and the value that OK takes over.</summary>
public class ControlsTests
{
    [Fact]
    public void ADateSetBeforeThePopupWasOpenedAndWithNoTimeIsShownAsText()
    {
        var datum = DateTime.Today.AddDays(3).AddHours(14).AddMinutes(5);
        var picker = new CustomDateTimePicker { Time = null };

        picker.SelectedDate = datum;

        Assert.Equal(datum.ToString("ddd, dd.MM.yyyy HH:mm"), picker.DisplayText);
    }

    [Fact]
    public async Task TheDayAndTimePickedInAnEmptyPickerAreStoredWhenOkIsPressed()
    {
        // the footer's bindings pass changes on through a dispatcher; this one runs them at once
        DispatcherProvider.SetCurrent(Seam<IDispatcherProvider>(("GetForCurrentThread", Seam<IDispatcher>(("get_IsDispatchRequired", false)))));
        // off the test's context: the footer's bindings to the popup wait for a parent that never comes, and xunit would wait for them
        await Task.Run(() =>
        {
            var picker = new CustomDateTimePicker { Time = null };
            var footer = (Grid)picker.PopupSettings.FooterTemplate.CreateContent();
            var datePicker = ((Grid)footer.Children[0]).Children.OfType<DatePicker>().Single();
            var ok = ((Grid)footer.Children[1]).Children.OfType<Button>().Single(b => b.Text == "OK");

            datePicker.Date = DateTime.Today.AddDays(3);
            picker.Time = new TimeSpan(9, 30, 0);
            ((IButtonController)ok).SendClicked();

            Assert.Equal(DateTime.Today.AddDays(3).AddHours(9).AddMinutes(30), picker.SelectedDate);
        });
    }
}
