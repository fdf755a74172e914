/*
 * Builds one filter chip per item: a rounded Border wrapping a transparent Button whose text and
 * command parameter are the item itself. The selected filter and the apply command come from the
 * binding context of the element named "FilterStack", found through the name scopes. Stroke,
 * background and text colour each use a multi-binding that pairs that SelectedFilter with the
 * item, so converters from FindResource can set the selected chip apart.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;

public partial class TicketSelectionView : ContentView
{
	private sealed partial class FilterChipTemplate
	{
		/// <summary>
		/// Searched in this fixed order; null scopes are skipped.
		/// </summary>
		private INameScope _scope26, _scope21, _scope18, _scope16, _scope0;
		/// <summary>
		/// Ancestors checked for resources before the application; while empty, lookups go straight
		/// to Application.Current.
		/// </summary>
		private object[] parentValues = [];

		internal object LoadDataTemplate()
		{
			object filterStack = FindInScopes("FilterStack");

			var strokeBinding = new MultiBinding
			{
				Converter = (IMultiValueConverter)FindResource("FilterButtonMultiConverter")
			};
			strokeBinding.Bindings.Add(new Binding("BindingContext.SelectedFilter", source: filterStack));
			strokeBinding.Bindings.Add(new Binding("."));

			var backgroundBinding = new MultiBinding
			{
				Converter = (IMultiValueConverter)FindResource("FilterButtonMultiConverter")
			};
			backgroundBinding.Bindings.Add(new Binding("BindingContext.SelectedFilter", source: filterStack));
			backgroundBinding.Bindings.Add(new Binding("."));

			var border = new Border
			{
				Padding = new Thickness(0),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
				StrokeThickness = 1
			};
			border.SetBinding(Border.StrokeProperty, strokeBinding);
			border.SetBinding(VisualElement.BackgroundProperty, backgroundBinding);

			var button = new Button
			{
				Padding = new Thickness(15, 10),
				BackgroundColor = Colors.Transparent,
				CornerRadius = 20,
				FontAttributes = FontAttributes.Bold
			};
			// The command comes from the page-level context rather than the item, and the tapped
			// item is passed as its parameter.
			button.SetBinding(Button.CommandProperty, new Binding("BindingContext.ApplyFilterCommand", source: filterStack));
			button.SetBinding(Button.CommandParameterProperty, new Binding("."));
			button.SetBinding(Button.TextProperty, new Binding("."));

			var textColorBinding = new MultiBinding
			{
				Converter = (IMultiValueConverter)FindResource("FilterButtonTextColorMultiConverter")
			};
			textColorBinding.Bindings.Add(new Binding("BindingContext.SelectedFilter", source: filterStack));
			textColorBinding.Bindings.Add(new Binding("."));
			button.SetBinding(Button.TextColorProperty, textColorBinding);

			// The button's transparent background lets the bound Border background show through.
			border.Content = button;
			return border;
		}

		private object FindInScopes(string name)
		{
			// The first scope with a match wins, so earlier scopes shadow later ones with the same
			// name.
			foreach (INameScope scope in new INameScope[] { _scope26, _scope21, _scope18, _scope16, _scope0 })
			{
				object element = scope?.FindByName(name);
				if (element != null)
					return element;
			}
			return null;
		}

		private object FindResource(string key)
		{
			foreach (object parent in parentValues)
			{
				// Only VisualElement parents are checked, in array order.
				if (parent is VisualElement element && element.Resources.TryGetValue(key, out object value))
					return value;
			}
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
				return appValue;
			// A missing key returns null, so the converter cast above yields a null converter.
			return null;
		}
	}
}
