using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Converter
{
    /// <summary>
    /// Wertkonverter, der einen Text in ein Objekt umwandelt und umgekehrt.
    /// </summary>
    /// <typeparam name="T">Der Typ des Objekts, in das der Text umgewandelt wird.</typeparam>
    public sealed class AutoCompleteTextToObjectConverter<T> : Microsoft.Maui.Controls.IValueConverter
    {
        /// <summary>
        /// The view model may be null. In that case ConvertBack looks it up from the binding source
        /// instead.
        /// </summary>
        private readonly Func<T, string> displayMemberSelector;
        private readonly Func<AdressenauswahlViewModel, IQueryable<T>> availableItemsSelector;
        private readonly AdressenauswahlViewModel adressenauswahlViewModel;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="AutoCompleteTextToObjectConverter{T}"/> Klasse.
        /// </summary>
        /// <param name="adressenauswahlViewModel">Das Adressenauswahl-ViewModel.</param>
        /// <param name="availableItemsSelector">Funktion zur Auswahl der verfügbaren Elemente.</param>
        /// <param name="displayMemberSelector">Funktion zur Auswahl des anzuzeigenden Elements.</param>
        public AutoCompleteTextToObjectConverter(AdressenauswahlViewModel adressenauswahlViewModel, Func<AdressenauswahlViewModel, IQueryable<T>> availableItemsSelector, Func<T, string> displayMemberSelector)
        {
            this.adressenauswahlViewModel = adressenauswahlViewModel;
            this.availableItemsSelector = availableItemsSelector;
            this.displayMemberSelector = displayMemberSelector;
        }

        /// <summary>
        /// Konvertiert ein Wert in ein Objekt.
        /// </summary>
        /// <param name="value">Der konvertierende Wert.</param>
        /// <param name="targetType">Der Typ des Binding-Zielobjekts.</param>
        /// <param name="parameter">Parameter des Konverters.</param>
        /// <param name="culture">Das zu verwendende <see cref="CultureInfo"/> im Konverter.</param>
        /// <returns>Ein konvertierter Wert.</returns>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Values of any other type, including null, are passed through unchanged.
            if (value is T convertedValue)
            {
                return displayMemberSelector(convertedValue);
            }

            return value;
        }

        /// <summary>
        /// Konvertiert ein Objekt in einen Wert.
        /// </summary>
        /// <param name="value">Der konvertierende Wert.</param>
        /// <param name="targetType">Der Typ des Binding-Zielobjekts.</param>
        /// <param name="parameter">Parameter des Konverters.</param>
        /// <param name="culture">Das zu verwendende <see cref="CultureInfo"/> im Konverter.</param>
        /// <returns>Ein konvertierter Wert.</returns>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            try
            {
                if (value is not null)
                {
                    var viewModel = adressenauswahlViewModel;

                    // Fallback used only when no view model was given. The parameter must be a
                    // Binding whose source is a DataFormCustomEditor with an
                    // AdressenauswahlViewModel as its binding context.
                    if (viewModel is null && parameter is Microsoft.Maui.Controls.Binding binding && binding.Source is DataFormCustomEditor dataformCustomEditor)
                    {
                        viewModel = dataformCustomEditor.BindingContext as AdressenauswahlViewModel;
                    }

                    if (viewModel is not null)
                    {
                        // A null selector yields an empty set, so the typed text then always
                        // becomes a new item.
                        IQueryable<T>? availableItems = availableItemsSelector?.Invoke(viewModel) ?? Enumerable.Empty<T>().AsQueryable();

                        // Matching is exact and case-sensitive against the display text, and the
                        // first match wins when several items share a text. For example,
                        // "Hauptstraße" does not match "hauptstraße".
                        T? possibleItem = availableItems.FirstOrDefault(e => displayMemberSelector.Invoke(e) == value.ToString());
                        if (possibleItem is not null)
                            return possibleItem;

                        // Text with no match becomes a new object. T needs a public parameterless
                        // constructor, and without a Bezeichnung property the text is not stored.
                        T newItem = Activator.CreateInstance<T>();
                        var bezeichnungProperty = typeof(T).GetProperty("Bezeichnung");
                        bezeichnungProperty?.SetValue(newItem, value.ToString());
                        return newItem;
                    }
                }

                // A null value or a missing view model gives null.
                return null;
            }
            catch
            {
                // Any failure during lookup or creation yields null, so no exception reaches the
                // binding.
                return null;
            }
        }
    }
}
