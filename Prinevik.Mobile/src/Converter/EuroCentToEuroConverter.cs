namespace Prinevik.Mobile.Converter;

using System.Globalization;
using Prinevik.Mobile.Extensions;

/// <summary>
/// A coin format converter that converts a cent amount to a Euro amount and adds the Euro symbol.
/// </summary>
public sealed class EuroCentToEuroConverter : IValueConverter
{
    /// <summary>
    /// Converts an amount in cents to an amount in euro
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <param name="targetType">The type to convert to.</param>
    /// <param name="parameter">A custom parameter provided by the developer.</param>
    /// <param name="culture">A <see cref="CultureInfo"/>.</param>
    /// <returns>The converted value in euro with the euro symbol.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Any failure, including a null value, yields an empty string instead of an exception
        // reaching the binding.
        try
        {
            // Expects whole cents, e.g. 1234 shows as "€ 12,34". The culture argument is ignored
            // and no number formatting or rounding is applied.
            return "€ " + (value.ToString()).AddCommercialDecimalpoint();
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    /// <param name="value">N/A.</param>
    /// <param name="targetType">N/A.</param>
    /// <param name="parameter">N/A.</param>
    /// <param name="culture">N/A.</param>
    /// <returns>N/A.</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Display only: a two-way binding with this converter throws.
        throw new NotSupportedException();
    }
}
