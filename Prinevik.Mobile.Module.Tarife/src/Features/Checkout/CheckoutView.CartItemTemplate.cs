/*
 * Builds, in code, the visual for one checkout cart entry: a two-row grid with product name and
 * price on top, a "für" line with the person's first and last name plus a tappable edit area
 * below, then a one-unit divider. Styles, the price converter and the divider colour are looked up
 * by key, first in the elements held in parentValues and then in the application resources. The
 * edit command comes from a named element found the same way. parentValues has to be filled before
 * LoadDataTemplate runs, or the named element can't be found.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutView : ViewBase
{
	private sealed partial class CartItemTemplate
	{
		/// <summary>
		/// Searched in array order, so an earlier element's resource or name wins over a later one;
		/// empty by default.
		/// </summary>
		internal object[] parentValues = [];

		internal object LoadDataTemplate()
		{
			StackLayout stackLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical
			};

			Grid grid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)
				},
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Star)
				},
				RowSpacing = 10d,
				Style = FindResource("BaseGridStyle") as Style
			};

			Label productLabel = new Label();
			Grid.SetRow(productLabel, 0);
			Grid.SetColumn(productLabel, 0);
			// The template's binding context is the cart item, so these paths resolve against that
			// item.
			productLabel.SetBinding(Label.TextProperty, new Binding("Produktname"));
			productLabel.FontAttributes = FontAttributes.Bold;
			productLabel.Style = FindResource("BodyLBoldLabelStyle") as Style;
			grid.Children.Add(productLabel);

			Label priceLabel = new Label();
			// PreisInCent goes through the converter looked up here; if the key is missing, the
			// converter is null and the bound value is shown unconverted.
			priceLabel.SetBinding(Label.TextProperty, new Binding("PreisInCent", converter: FindResource("EuroCentToEuroConverter") as IValueConverter));
			priceLabel.Style = FindResource("BodySBoldLabelStyle") as Style;
			Grid.SetRow(priceLabel, 0);
			Grid.SetColumn(priceLabel, 1);
			priceLabel.HorizontalOptions = LayoutOptions.End;
			priceLabel.VerticalOptions = LayoutOptions.Center;
			grid.Children.Add(priceLabel);

			StackLayout personLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 5d
			};
			Grid.SetRow(personLayout, 1);
			Grid.SetColumn(personLayout, 0);

			Label forLabel = new Label
			{
				Text = "f\u00fcr",
				Style = FindResource("BodySLabelStyle") as Style
			};
			personLayout.Children.Add(forLabel);

			Label firstNameLabel = new Label();
			firstNameLabel.SetBinding(Label.TextProperty, new Binding("Person.Vorname"));
			firstNameLabel.Style = FindResource("BodySLabelStyle") as Style;
			personLayout.Children.Add(firstNameLabel);

			Label lastNameLabel = new Label();
			lastNameLabel.SetBinding(Label.TextProperty, new Binding("Person.Nachname"));
			lastNameLabel.Style = FindResource("BodySLabelStyle") as Style;
			personLayout.Children.Add(lastNameLabel);

			grid.Children.Add(personLayout);

			StackLayout editLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center,
				Spacing = 2d
			};
			Grid.SetRow(editLayout, 1);
			Grid.SetColumn(editLayout, 1);

			TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
			// The command sits on the collection's own BindingContext, not on the item, hence the
			// explicit source. The "." parameter hands the tapped item itself to that command.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TicketBearbeitenCommand", source: FindReference("checkoutCollection")));
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			editLayout.GestureRecognizers.Add(tapGestureRecognizer);

			Image editImage = new Image
			{
				Source = ImageSource.FromFile("edit"),
				HeightRequest = 20d,
				WidthRequest = 20d
			};
			editLayout.Children.Add(editImage);

			Label editLabel = new Label
			{
				Text = "Bearbeiten",
				TextColor = Color.FromRgb(36, 129, 0),
				VerticalOptions = LayoutOptions.Center,
				Style = FindResource("BodySLabelStyle") as Style
			};
			editLayout.Children.Add(editLabel);

			grid.Children.Add(editLayout);
			stackLayout.Children.Add(grid);

			BoxView boxView = new BoxView
			{
				HeightRequest = 1d,
				Color = FindResource("Gray400") as Color
			};
			stackLayout.Children.Add(boxView);

			return stackLayout;
		}

		private object FindResource(string key)
		{
			foreach (object parent in parentValues)
			{
				// Only VisualElement entries are checked; other objects in parentValues are
				// skipped.
				if (parent is VisualElement element && element.Resources.TryGetValue(key, out object value))
				{
					return value;
				}
			}

			// Application resources are consulted only after every parent missed.
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
			{
				return applicationValue;
			}

			// Callers cast this with "as", so a missing key leaves the style or value null rather
			// than throwing.
			return null;
		}

		private object FindReference(string name)
		{
			foreach (object parent in parentValues)
			{
				if (parent is Element element)
				{
					// Returns the first non-null match in parent order; null when no parent holds
					// the name.
					object found = element.FindByName<object>(name);
					if (found != null)
					{
						return found;
					}
				}
			}

			return null;
		}
	}
}
