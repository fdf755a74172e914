/*
 * A content view that holds a single button. Its text and command parameter come from
 * FilterButtonData, and its command is ApplyFilterCommand of the nearest ancestor whose binding
 * context is a TicketSelectionViewModel. Background and text colour come from multi-bindings that
 * compare that view model's SelectedFilter with this button's own filter.
 */
using Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl.Converters;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;

/// <summary>
/// Filter button of the product list: shows its filter, applies it when tapped and is highlighted
/// while it is the selected filter of the surrounding TicketSelectionViewModel.
/// </summary>
public class HorizontalPriceCategoryFilterButton : ContentView
{
    public static readonly BindableProperty FilterButtonDataProperty =
        BindableProperty.Create(nameof(FilterButtonData), typeof(object), typeof(HorizontalPriceCategoryFilterButton));

    public object FilterButtonData
    {
        get => GetValue(FilterButtonDataProperty);
        set => SetValue(FilterButtonDataProperty, value);
    }

    public HorizontalPriceCategoryFilterButton()
    {
        // The ancestor is resolved once the view is in the tree; the command binding and both
        // colour bindings share this one source.
        var viewModel = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(TicketSelectionViewModel));
        var button = new Button { Padding = new Thickness(15, 10), CornerRadius = 20, FontAttributes = FontAttributes.Bold };
        button.SetBinding(Button.TextProperty, new Binding(nameof(FilterButtonData), source: this));
        // The parameter is the same value as the text, so the command receives the filter this
        // button shows.
        button.SetBinding(Button.CommandParameterProperty, new Binding(nameof(FilterButtonData), source: this));
        button.SetBinding(Button.CommandProperty, new Binding(nameof(TicketSelectionViewModel.ApplyFilterCommand), source: viewModel));
        // The button's background turns green when the two values are equal and light grey
        // otherwise.
        button.SetBinding(BackgroundProperty, BindSelected(new FilterButtonMultiConverter(), viewModel));
        button.SetBinding(Button.TextColorProperty, BindSelected(new FilterButtonTextColorMultiConverter(), viewModel));
        Content = button;
    }

    /// <summary>
    /// The order of the bindings matters, because both converters read values[0] as the selected
    /// filter and values[1] as the button's own.
    /// </summary>
    private MultiBinding BindSelected(IMultiValueConverter converter, RelativeBindingSource viewModel) => new()
    {
        Converter = converter,
        Bindings =
        {
            new Binding(nameof(TicketSelectionViewModel.SelectedFilter), source: viewModel),
            new Binding(nameof(FilterButtonData), source: this)
        }
    };
}
