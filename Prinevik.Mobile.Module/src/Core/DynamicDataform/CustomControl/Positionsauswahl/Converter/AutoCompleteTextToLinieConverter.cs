/*
 * Converts between a Linie and its display text for an autocomplete binding. Convert shows the
 * Bezeichnung, and ConvertBack maps typed text back to a Linie by exact Bezeichnung match in
 * VerfuegbareLinien. The view model comes from the constructor or, for the parameterless one, from
 * the Binding parameter.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Converter;

using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Domain;

using Telerik.Maui.Controls;

public sealed class AutoCompleteTextToLinieConverter : IValueConverter {
	private readonly PositionsauswahlViewModel positionsauswahlViewModel;
	public AutoCompleteTextToLinieConverter(PositionsauswahlViewModel positionsauswahl) {
		this.positionsauswahlViewModel = positionsauswahl;
	}
	
	public AutoCompleteTextToLinieConverter() {
	}

	public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
		if(value is Linie linie)
		{
			return linie.Bezeichnung;
		}
		return value;
	}
	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
		if(value is not null)
		{
			// Sonderfall: Aufruf der XAML-Seite
			if(this.positionsauswahlViewModel is null ) {
				// A non-null parameter must be a Binding, since the hard cast throws otherwise.
				if(parameter is not null && 
					((Binding)parameter).Source is DataFormCustomEditor DataFormCustomEditor &&
					DataFormCustomEditor.BindingContext is PositionsauswahlViewModel positionsauswahlViewModel) 
				{
					// On this path, text with no matching Bezeichnung yields null rather than a
					// new Linie.
					return positionsauswahlViewModel.VerfuegbareLinien?.FirstOrDefault(l => l.Bezeichnung == value.ToString());
				}
			} else {
				if(this.positionsauswahlViewModel.VerfuegbareLinien?.FirstOrDefault(l => l.Bezeichnung == value.ToString()) is {} linie) {
					return linie;
				}
				// Unmatched text becomes a new Linie with no Id, so free text is kept.
				return new Linie { Bezeichnung = value?.ToString() ?? string.Empty };
			}
		}
		// Reached for null input, or when the parameter does not lead to a
		// PositionsauswahlViewModel.
		return null;
	}
}
