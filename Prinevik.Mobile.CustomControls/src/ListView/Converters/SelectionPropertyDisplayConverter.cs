/*
 * Turns a bound item into display text, reading the property named by the DisplayMemberPath of a
 * SelectionPage passed as the converter parameter.
 */
using Prinevik.Mobile.CustomControls.ListView.Views;
using System.Globalization;
using System.Reflection;

namespace Prinevik.Mobile.CustomControls.ListView.Converters
{
	public class SelectionPropertyDisplayConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object? parameter, CultureInfo culture)
		{
			// set default display
			if (value == null)
				return string.Empty;

			if (parameter is SelectionPage page)
			{
				string displayName = page.DisplayMemberPath;
				if (!string.IsNullOrEmpty(displayName))
				{
					// GetProperty matches a public property by exact, case-sensitive name, and an
					// unknown name falls through to ToString. With "Name" as the path and a null
					// Name, the result is an empty string rather than the type name.
					PropertyInfo? propInfo = value.GetType().GetProperty(displayName);
					if (propInfo != null)
						return propInfo.GetValue(value)?.ToString() ?? string.Empty;
				}
			}
			// return the default to string
			return value.ToString() ?? string.Empty;
		}

		/// <summary>
		/// This throws, so the converter only supports one-way bindings.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object? parameter, CultureInfo culture)
			=> throw new NotSupportedException();
	}
}
