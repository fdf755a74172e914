/*
 * Builds in code the visual tree for one payment method item in the checkout popup: a two-row
 * grid. The first row shows a bound type icon, a bound type name and a fixed link icon. The second
 * row is a thin gray separator.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Maui.Views;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutPopupView : Popup
{
    private sealed partial class PaymentItemTemplate
    {
        /// <summary>
        /// Each call builds a new tree and returns its root grid. The bindings resolve against
        /// whatever binding context that grid gets, so the item should expose PaymentMethodTypeIcon
        /// and PaymentMethodTypeName.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // Normal has no setters, so going back to it drops Selected's setter and restores the
            // grid's own background.
            var normalState = new VisualState { Name = "Normal" };

            var selectedState = new VisualState { Name = "Selected" };
            // A selected row keeps a transparent background, so selecting it doesn't tint the row.
            selectedState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent });

            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            commonStates.States.Add(normalState);
            commonStates.States.Add(selectedState);

            var rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                },
            };
            // The group is attached to the root grid, so the Selected setter changes the root's
            // background.
            VisualStateManager.GetVisualStateGroups(rootGrid).Add(commonStates);

            // The two Auto columns size to the icon and the name, and the Star column takes the
            // remaining width. The margin is 16 left and right, 10 top and bottom.
            var contentGrid = new Grid
            {
                Margin = new Thickness(16d, 10d),
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star),
                },
                ColumnSpacing = 40d,
            };

            var typeIcon = new Image();
            typeIcon.SetBinding(Image.SourceProperty, new Binding("PaymentMethodTypeIcon"));
            // The style is looked up by key at runtime and reapplied if that resource changes.
            typeIcon.SetDynamicResource(VisualElement.StyleProperty, "ImageActionStyle");
            contentGrid.Children.Add(typeIcon);

            var typeName = new Label();
            Grid.SetColumn(typeName, 1);
            typeName.SetDynamicResource(VisualElement.StyleProperty, "BodyLBoldLabelStyle");
            typeName.SetBinding(Label.TextProperty, new Binding("PaymentMethodTypeName"));
            typeName.VerticalOptions = LayoutOptions.Center;
            contentGrid.Children.Add(typeName);

            var linkIcon = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                Source = ImageSource.FromFile("profil_link_icon"),
            };
            // End alignment inside the Star column pins the link icon to the right edge.
            Grid.SetColumn(linkIcon, 2);
            linkIcon.SetDynamicResource(VisualElement.StyleProperty, "ImageActionStyle");
            linkIcon.VerticalOptions = LayoutOptions.Center;
            contentGrid.Children.Add(linkIcon);

            rootGrid.Children.Add(contentGrid);

            var separator = new BoxView
            {
                Margin = new Thickness(0d, 0d, 0d, 0d),
                HeightRequest = 1d,
                HorizontalOptions = LayoutOptions.Fill,
                Color = new Color(0.7647059f, 0.7647059f, 0.7647059f, 1f),
            };
            // The separator goes in row 1, below the content grid, which stays in the default row
            // 0.
            Grid.SetRow(separator, 1);
            rootGrid.Children.Add(separator);

            return rootGrid;
        }
    }
}
