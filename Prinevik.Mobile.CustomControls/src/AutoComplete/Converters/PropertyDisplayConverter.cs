/*
 * Turns a bound item into display text for the autocomplete views. Null gives an empty string. If
 * the converter parameter is an AutoCompleteSearchPage with a DisplayMemberPath, that property's
 * value is shown. Otherwise the item's ToString result is used.
 */
using System.Globalization;
using Prinevik.Mobile.CustomControls.AutoComplete.Views;

namespace Prinevik.Mobile.CustomControls.AutoComplete.Converters;

public class PropertyDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return string.Empty;
        }

        // Versuche, die Eigenschaft anhand des DisplayMemberPath zu holen
        var displayMemberPath = (parameter as AutoCompleteSearchPage)?.DisplayMemberPath;
        if (!string.IsNullOrEmpty(displayMemberPath))
        {
            // GetProperty matches the exact name, so a misspelled path finds nothing and falls
            // through to ToString instead of failing.
            var property = value.GetType().GetProperty(displayMemberPath);
            if (property != null)
            {
                return property.GetValue(value)?.ToString() ?? string.Empty;
            }
        }

        // Fallback, wenn keine spezifische Eigenschaft definiert ist
        return value.ToString() ?? string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
