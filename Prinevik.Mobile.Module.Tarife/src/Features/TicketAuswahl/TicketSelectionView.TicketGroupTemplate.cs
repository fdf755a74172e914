/*
 * Builds the template for one ticket group: the group's Key becomes a heading above a slide view
 * that pages through the group's own items with the product pair template.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;

public partial class TicketSelectionView : ContentView
{
    private DataTemplate CreateTicketGroupTemplate()
    {
        return new DataTemplate(() =>
        {
            var layout = new StackLayout();

            var keyLabel = new Label
            {
                Margin = new Thickness(10, 10, 0, 10),
                Style = FindStyle("BodyXLLabelStyle")
            };
            keyLabel.SetBinding(Label.TextProperty, "Key");
            layout.Children.Add(keyLabel);

            var slideView = new RadSlideView { StyleId = "slideView" };
            // "." binds to the binding context itself, so each group object must be enumerable.
            slideView.SetBinding(RadSlideView.ItemsSourceProperty, ".");
            slideView.ItemTemplate = CreateProductPairTemplate();
            layout.Children.Add(slideView);

            return layout;
        });
    }

    private Style FindStyle(string key)
    {
        // A local match is returned even if it is not a Style, giving null without trying
        // application resources.
        if (Resources.TryGetValue(key, out var value))
            return value as Style;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value as Style;
        return null;
    }
}
