/*
 * Builds, in code, the item template for the checkout popup's tappable "add new payment method"
 * entry: a rounded border around a centered label that runs a command on tap.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutPopupView : Popup
{
    private DataTemplate CreateAddPaymentMethodTemplate()
    {
        // The factory runs each time the template is instantiated, so every use gets its own
        // border, label and gesture recognizer.
        return new DataTemplate(() =>
        {
            var tapGesture = new TapGestureRecognizer();
            // The binding's source is paymentCollection, so the command is read from that
            // collection's BindingContext rather than from the template's own.
            tapGesture.SetBinding(
                TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.AddPaymentCommand", source: paymentCollection));

            var label = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "+ neue Zahlungsmethode hinzufügen"
            };
            // If the style resource is missing or isn't a Style, the label keeps its default
            // appearance.
            if (Application.Current != null
                && Application.Current.Resources.TryGetValue("BodyMBoldLabelStyle", out var style))
            {
                label.Style = style as Style;
            }

            var border = new Border
            {
                Margin = new Thickness(16, 20, 16, 0),
                Padding = new Thickness(10),
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(40) }
            };
            // The gesture sits on the border, so taps anywhere inside the rounded shape trigger
            // the command.
            border.GestureRecognizers.Add(tapGesture);
            border.Content = label;

            return border;
        });
    }
}
