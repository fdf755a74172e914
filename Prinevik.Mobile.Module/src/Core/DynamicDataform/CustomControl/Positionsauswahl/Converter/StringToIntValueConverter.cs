/*
 * Shows a value as text, and on the way back keeps only strings made entirely of digits. They stay
 * strings, so "42" returns "42", while "-5", "4 2" or "" return null.
 */
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Converter;

public class StringToIntValueConverter : IValueConverter {
	public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
		if (value is null) {
			return (string)value;
		}
		return value.ToString();
	}


	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
		string? valueAsString = value?.ToString();

		if (!string.IsNullOrWhiteSpace(valueAsString) && valueAsString?.All(Char.IsDigit) == true) {
			return valueAsString;
		}

		return null;
	}
}
