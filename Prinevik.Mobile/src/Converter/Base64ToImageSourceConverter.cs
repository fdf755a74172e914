/*
 * Turns a bound Base64 string into an image source; any other value becomes null.
 */
using System.Globalization;

namespace Prinevik.Mobile.Converter;

public sealed class Base64ToImageSourceConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string base64String)
        {
            byte[] imageBytes = System.Convert.FromBase64String(base64String);

            // A factory rather than one stream, so each read of the image gets a fresh stream over
            // the same bytes.
            Stream imageStream() => new MemoryStream(imageBytes);

            return ImageSource.FromStream(imageStream);
        }

        return null;
    }

    public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
