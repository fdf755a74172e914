/*
 * Inverts a bound bool for one-way bindings; any non-bool value, including null, becomes false,
 * and ConvertBack throws.
 */
using System.Globalization;

namespace Prinevik.Mobile.Converter;

public class BooleanNegationConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool boolValue)
        {
            return !boolValue;
        }
        return false; // Fallback
    }

    public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
