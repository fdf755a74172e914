/*
 * Colours a status text: an exact, case-sensitive match to one of three known values gives green,
 * any other string gives red, and a non-string or null value gives black; ConvertBack throws.
 */
using System.Globalization;

namespace Prinevik.Mobile.Converter;

public class StatusColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string status)
        {
            return status == "Aktiv" || status == "erfolgreich" || status == "Terminal Id gekoppelt" ? Colors.Green : Colors.Red;
        }

        return Colors.Black;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException("ConvertBack is not implemented for StatusColorConverter.");
    }
}
