/*
 * Builds the item template, in code, for a list that shows products two per row as tappable cards.
 * CreateProductPairTemplate makes a two-column grid and calls CreateProductCard once for the row's
 * "FirstProduct" path and once for its "SecondProduct" path. Each card binds its visibility,
 * title, duration and price to that path, and CreatePriceText builds the price spans. Styles and
 * converters come from GetResource, which looks in the view's resources before the application's.
 * Tapping a card runs OpenTicketDetailsCommand of the enclosing TicketSelectionView's binding
 * context, with the product as the parameter.
 */
namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;


using CommunityToolkit.Maui.Views;


using Microsoft.Maui.Controls.Shapes;

using Prinevik.Mobile.Behaviors;

/// <summary>
/// View zur Auswahl von Tickets.
/// </summary>
public partial class TicketSelectionView : ContentView
{
    /// <summary>
    /// Handler zum Schließen des Popups
    /// </summary>
    private void popupEndNotify_Opened(object sender, EventArgs e)
    {
        // Only a Popup sender is closed, right after it opens; any other sender is ignored.
        if (sender is Popup popup)
        {
            popup.Close();
        }
    }

    /// <summary>
    /// Erstellt die Vorlage für eine Zeile mit bis zu zwei Produktkarten.
    /// </summary>
    private DataTemplate CreateProductPairTemplate()
    {
        // The factory runs for each realized row, so every row gets its own grid and its own two
        // cards.
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Star),
                },
                ColumnSpacing = 5,
            };

            // Column 0 holds FirstProduct and column 1 SecondProduct. If a row has no second
            // product, that card is hidden, and the star columns still give the first card half
            // the width.
            grid.Children.Add(CreateProductCard("FirstProduct", 0));
            grid.Children.Add(CreateProductCard("SecondProduct", 1));
            return grid;
        });
    }

    /// <summary>
    /// Erstellt die Karte für ein Produkt der Zeile.
    /// </summary>
    /// <param name="product">Pfad des Produkts im Datenkontext der Zeile.</param>
    /// <param name="column">Spalte der Karte.</param>
    private Border CreateProductCard(string product, int column)
    {
        var card = new Border();
        Grid.SetColumn(card, column);
        // The card is visible only while the product at this path is not null, which is how a
        // half-filled row hides its empty slot.
        card.SetBinding(VisualElement.IsVisibleProperty, new Binding(product, converter: GetResource<IValueConverter>("IsNotNullConverter")));
        card.Style = GetResource<Style>("CardBorderStyle");

        var tappedBehavior = new ViewTappedButtonBehavior();
        tappedBehavior.SetValue(ViewTappedButtonBehavior.AnimationTypeProperty, AnimationType.Scale);
        card.Behaviors.Add(tappedBehavior);

        var tap = new TapGestureRecognizer();
        // The command lives on the view's binding context, not on the row item, so the binding
        // climbs to the nearest TicketSelectionView ancestor and reads
        // BindingContext.OpenTicketDetailsCommand there.
        tap.SetBinding(
            TapGestureRecognizer.CommandProperty,
            new Binding(
                "BindingContext.OpenTicketDetailsCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(TicketSelectionView))));
        // A path-only binding passes the product object itself to the command.
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(product));
        card.GestureRecognizers.Add(tap);

        var content = new VerticalStackLayout
        {
            Margin = new Thickness(10),
            Spacing = 10,
        };

        var aboBadge = new Border
        {
            Padding = new Thickness(12, 5),
            BackgroundColor = Color.FromArgb("#825AA5"),
            HorizontalOptions = LayoutOptions.Start,
            Stroke = Brush.Transparent,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
            VerticalOptions = LayoutOptions.Start,
            WidthRequest = 60,
            Content = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = GetResource<Style>("BodySLabelStyle"),
                Text = "Abo",
                TextColor = Colors.White,
                VerticalOptions = LayoutOptions.Center,
            },
        };
        // The badge, the Bezeichnung title and the "Monatsabo" line show only for Abo products.
        // The ProduktArtBezeichnung title and the duration show only for the others, through
        // InvertedBoolConverter.
        aboBadge.SetBinding(VisualElement.IsVisibleProperty, new Binding($"{product}.IsAbo"));
        content.Children.Add(aboBadge);

        // Both title labels sit in the same single cell of this grid, and their opposite IsAbo
        // bindings keep exactly one of them visible.
        var titleGrid = new Grid();

        var aboTitle = new Label { Style = GetResource<Style>("BodyLBoldLabelStyle") };
        aboTitle.SetBinding(VisualElement.IsVisibleProperty, new Binding($"{product}.IsAbo"));
        aboTitle.SetBinding(Label.TextProperty, new Binding($"{product}.Bezeichnung"));
        titleGrid.Children.Add(aboTitle);

        var typeTitle = new Label();
        typeTitle.SetBinding(VisualElement.IsVisibleProperty, new Binding($"{product}.IsAbo", converter: GetResource<IValueConverter>("InvertedBoolConverter")));
        typeTitle.Style = GetResource<Style>("BodyLBoldLabelStyle");
        typeTitle.SetBinding(Label.TextProperty, new Binding($"{product}.ProduktArtBezeichnung"));
        titleGrid.Children.Add(typeTitle);

        content.Children.Add(titleGrid);

        var monthlyLabel = new Label
        {
            Style = GetResource<Style>("BodyMLabelStyle"),
            Text = "Monatsabo",
        };
        monthlyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding($"{product}.IsAbo"));
        content.Children.Add(monthlyLabel);

        var durationLabel = new Label();
        durationLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding($"{product}.IsAbo", converter: GetResource<IValueConverter>("InvertedBoolConverter")));
        durationLabel.Style = GetResource<Style>("BodyMLabelStyle");
        // The minutes are formatted into the text, so a value of 90 displays as "90 Minuten".
        durationLabel.SetBinding(Label.TextProperty, new Binding($"{product}.GueltigkeitsDauerMinuten", stringFormat: "{0} Minuten"));
        content.Children.Add(durationLabel);

        var priceLevelLabel = new Label();
        // Visibility comes from productCollectionView's binding context, not from the product, so
        // one HasPreisStufe flag shows or hides this line on every card at once.
        priceLevelLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.HasPreisStufe", source: productCollectionView));
        priceLevelLabel.Style = GetResource<Style>("BodyMLabelStyle");
        priceLevelLabel.SetBinding(Label.TextProperty, new Binding($"{product}.Bezeichnung"));
        content.Children.Add(priceLevelLabel);

        var priceLabel = new Label
        {
            Margin = new Thickness(0, 10, 0, 0),
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.End,
        };

        // Two data triggers on IsAbo choose the price text. Each setter holds a FormattedString
        // built once for this card, with the "mtl. " prefix for Abo products and the bare price
        // otherwise.
        var aboPriceTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding($"{product}.IsAbo"),
            Value = "true",
        };
        aboPriceTrigger.Setters.Add(new Setter { Property = Label.FormattedTextProperty, Value = CreatePriceText(product, true) });
        priceLabel.Triggers.Add(aboPriceTrigger);

        var singlePriceTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding($"{product}.IsAbo"),
            Value = "false",
        };
        singlePriceTrigger.Setters.Add(new Setter { Property = Label.FormattedTextProperty, Value = CreatePriceText(product, false) });
        priceLabel.Triggers.Add(singlePriceTrigger);

        content.Children.Add(priceLabel);

        card.Content = content;
        return card;
    }

    /// <summary>
    /// Erstellt den formatierten Preistext eines Produkts.
    /// </summary>
    /// <param name="product">Pfad des Produkts im Datenkontext der Zeile.</param>
    /// <param name="monthly">Ob der Preis als Monatspreis angezeigt wird.</param>
    private FormattedString CreatePriceText(string product, bool monthly)
    {
        var text = new FormattedString();

        // Only the monthly variant gets the bold "mtl. " prefix, which takes its size and colour
        // from dynamic resources.
        if (monthly)
        {
            var prefix = new Span
            {
                FontAttributes = FontAttributes.Bold,
                Text = "mtl. ",
            };
            prefix.SetDynamicResource(Span.FontSizeProperty, "BodyLBoldLabelStyle.FontSize");
            prefix.SetDynamicResource(Span.TextColorProperty, "BodyLBoldLabelStyle.TextColor");
            text.Spans.Add(prefix);
        }

        var price = new Span { FontAttributes = FontAttributes.Bold };
        price.SetDynamicResource(Span.FontSizeProperty, "BodyLBoldLabelStyle.FontSize");
        // The price is stored in cents and shown through EuroCentToEuroConverter. Its colour is a
        // fixed green, while the prefix uses the resource colour.
        price.SetBinding(Span.TextProperty, new Binding($"{product}.PreisInCent", converter: GetResource<IValueConverter>("EuroCentToEuroConverter")));
        price.TextColor = Color.FromArgb("#00693C");
        text.Spans.Add(price);

        return text;
    }

    /// <summary>
    /// Sucht eine Ressource in der View und anschließend in der Anwendung.
    /// </summary>
    /// <param name="key">Schlüssel der Ressource.</param>
    private T? GetResource<T>(string key)
        where T : class
    {
        // The view's own Resources win over the application's. If Application.Current is null, the
        // "?? false" treats the key as not found.
        if (Resources.TryGetValue(key, out var value)
            || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
        {
            // A value of the wrong type yields null through "as", just like a missing key, so
            // callers get null in both cases.
            return value as T;
        }

        return null;
    }
}
