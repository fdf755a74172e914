using System.Globalization;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl.Converters;

/// <summary>
/// Text colour of a filter button: values[0] is the selected filter, values[1] the button's own.
/// </summary>
public class FilterButtonTextColorMultiConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
        Equals(values[0], values[1]) ? Colors.White : Colors.Black;

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotImplementedException();
}
