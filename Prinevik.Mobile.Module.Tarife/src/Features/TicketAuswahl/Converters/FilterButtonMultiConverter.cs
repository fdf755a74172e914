using System.Globalization;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl.Converters;

/// <summary>
/// Background of a filter button: values[0] is the selected filter, values[1] the button's own;
/// the selected one is highlighted. As a single-value converter it passes the bound item on.
/// </summary>
public class FilterButtonMultiConverter : IMultiValueConverter, IValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
        new SolidColorBrush(Equals(values[0], values[1]) ? Color.FromArgb("#00693C") : Colors.LightGray);

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value;

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotImplementedException();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
}
