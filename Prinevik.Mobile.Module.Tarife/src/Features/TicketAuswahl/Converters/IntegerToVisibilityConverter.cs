using System.Globalization;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl.Converters;

/// <summary>
/// Visible for a number above zero, e.g. a count of items.
/// </summary>
public class IntegerToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is int number && number > 0;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
}
