/*
 * Turns a list item into display text. When the converter parameter is a GroupedSelectionPage
 * whose DisplayMemberPath names a public property of the item, the result is that property's
 * value. Otherwise it is the item's ToString, and null gives an empty string.
 */
using Prinevik.Mobile.CustomControls.ListView.Views;
using System.Globalization;

namespace Prinevik.Mobile.CustomControls.ListView.Converters
{
	/// <summary>
	/// SelectionPropertyDisplayConverter for the GroupedSelectionPage, whose DisplayMemberPath names the shown property.
	/// </summary>
	public class GroupedSelectionPropertyDisplayConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object? parameter, CultureInfo culture)
		{
			if (value == null)
				return string.Empty;

			string displayName = (parameter as GroupedSelectionPage)?.DisplayMemberPath;
			// A path the item's type lacks, such as "Name" on a plain string, falls back to
			// ToString.
			if (!string.IsNullOrEmpty(displayName) && value.GetType().GetProperty(displayName) is { } propInfo)
				return propInfo.GetValue(value)?.ToString() ?? string.Empty;

			return value.ToString() ?? string.Empty;
		}

		/// <summary>
		/// Only one-way use is supported.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object? parameter, CultureInfo culture)
			=> throw new NotSupportedException();
	}
}
