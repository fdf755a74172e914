/*
 * Builds a card for one group of products in code. ProductData must expose Key, which becomes the
 * title, and must also be enumerable, since it is the items source of a horizontal list. Each item
 * of that list is a ProductSlide and becomes a two-column grid, with FirstProduct in column 0 and
 * SecondProduct in column 1. A tap on either card calls OpenTicketDetailsCommand of the nearest
 * ancestor whose binding context is a TicketSelectionViewModel, passing that card's product.
 */
using CommunityToolkit.Maui.Converters;
using Prinevik.Mobile.Converter;
using Prinevik.Mobile.Module.Tarife.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;

/// <summary>
/// Card of one product group of the product list: the group's name and its products, two per
/// slide; tapping a product opens it through the surrounding TicketSelectionViewModel.
/// </summary>
public class ModernTicketCard : ContentView
{
    public static readonly BindableProperty ProductDataProperty =
        BindableProperty.Create(nameof(ProductData), typeof(object), typeof(ModernTicketCard));

    public object ProductData
    {
        get => GetValue(ProductDataProperty);
        set => SetValue(ProductDataProperty, value);
    }

    public ModernTicketCard()
    {
        var title = new Label { Margin = new Thickness(10, 10, 0, 10), FontAttributes = FontAttributes.Bold };
        // "ProductData.Key" is read from this view itself, not from its binding context.
        title.SetBinding(Label.TextProperty, new Binding("ProductData.Key", source: this));

        var slides = new HorizontalStackLayout { Spacing = 5 };
        slides.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(ProductData), source: this));
        // The template's grid takes its slide as binding context, so the source-less bindings in
        // CreateProductCard resolve against that slide.
        BindableLayout.SetItemTemplate(slides, new DataTemplate(() => new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) },
            ColumnSpacing = 5,
            Children = { CreateProductCard(nameof(ProductSlide.FirstProduct), 0), CreateProductCard(nameof(ProductSlide.SecondProduct), 1) }
        }));

        Content = new VerticalStackLayout
        {
            Children = { title, new ScrollView { Orientation = ScrollOrientation.Horizontal, Content = slides } }
        };
    }

    /// <summary>
    /// product is the name of a slide property, not a product object, and every binding path is
    /// built from it. For example, "FirstProduct" gives the path "FirstProduct.Bezeichnung".
    /// </summary>
    private static Border CreateProductCard(string product, int column)
    {
        var name = new Label { FontAttributes = FontAttributes.Bold };
        name.SetBinding(Label.TextProperty, new Binding($"{product}.{nameof(Produkt.Bezeichnung)}"));
        var price = new Label { HorizontalOptions = LayoutOptions.End };
        price.SetBinding(Label.TextProperty, new Binding($"{product}.{nameof(Produkt.PreisInCent)}", converter: new EuroCentToEuroConverter()));

        // The command is the list's, the parameter this card's product; a slide without a second
        // product hides its right card.
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(TicketSelectionViewModel.OpenTicketDetailsCommand),
            source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(TicketSelectionViewModel))));
        // Binding the whole slide property passes the product object itself to the command.
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(product));

        var card = new Border { Padding = new Thickness(10), Content = new VerticalStackLayout { Spacing = 10, Children = { name, price } } };
        card.SetBinding(IsVisibleProperty, new Binding(product, converter: new IsNotNullConverter()));
        card.GestureRecognizers.Add(tap);
        // The column matches the slide property: 0 for FirstProduct and 1 for SecondProduct.
        Grid.SetColumn(card, column);
        return card;
    }
}
