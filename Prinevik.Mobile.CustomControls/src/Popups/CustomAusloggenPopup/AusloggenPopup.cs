/*
 * Builds a logout confirmation popup entirely in code. It is a white panel pinned to the bottom of
 * the screen, with a title row holding a label and a close icon, then a question and a logout
 * button. The logout button runs the bindable LogoutCommand, if one is set, and then closes the
 * popup. The close icon runs CloseCommand and just closes it. Tapping outside the popup also
 * dismisses it.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Primitives;
using Prinevik.Helpers;
using System.Windows.Input;
using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;

namespace Prinevik.Mobile.CustomControls.Popups.CustomAusloggenPopup;

public sealed class AusloggenPopup : Popup
{
    /// <summary>
    /// Default is null and the binding mode is TwoWay; an unbound popup still works because the
    /// button handler checks for null.
    /// </summary>
    public static readonly BindableProperty LogoutCommandProperty =
        BindableProperty.Create(nameof(LogoutCommand), typeof(ICommand), typeof(AusloggenPopup), null, BindingMode.TwoWay);

    public ICommand LogoutCommand
    {
        get => (ICommand)GetValue(LogoutCommandProperty);
        set => SetValue(LogoutCommandProperty, value);
    }

    public ICommand CloseCommand { get; }

    public AusloggenPopup()
    {
        CanBeDismissedByTappingOutsideOfPopup = true;

        // Every close path in this class passes null, so the popup result never tells a caller
        // which path was taken.
        CloseCommand = new Command(() => Close(null));

        // Converts raw pixels to device-independent units, so the panel spans the whole screen;
        // for example, 1080 px at density 2.75 gives about 392.7.
        double width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;

        VerticalOptions = LayoutAlignment.End;
        Grid grtMain = new Grid
        {
            BackgroundColor = Colors.White,
            WidthRequest = width,
            VerticalOptions = LayoutOptions.End,
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto }
            },
            Padding = new Thickness(20)
        };

        Grid grtHeader = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };

        grtHeader.Add(new Label
        {
            Text = "Ausloggen",
            Style = ResourceHelper.TryGetResourceStyle("SubTitleLabelStyle"),
            VerticalOptions = LayoutOptions.Center
        });
        // Placed in column 1, row 0, so the icon sits right of the title, which takes the
        // remaining Star width in column 0.
        grtHeader.Add(new ImageButton
        {
            Source = "abo_close_icon",
            WidthRequest = 24,
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center,
            Command = CloseCommand
        }, 1, 0);

        VerticalStackLayout vsl1 = new VerticalStackLayout
        {
            Spacing = 15,
            Children =
            {
                grtHeader,
                new Label
                {
                    Text = "Möchtest du dich ausloggen?",
                    Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle")
                },
                new Button
                {
                    Text = "Ausloggen",
                    Style = ResourceHelper.TryGetResourceStyle("BaseButtonStyle"),
                    FontAttributes = FontAttributes.Bold,
                    Command = new Command(() => {
                        // Runs before Close and without checking CanExecute; a null command skips
                        // straight to closing.
                        LogoutCommand?.Execute(null);
                        Close(null);
                    }),
                    HorizontalOptions = LayoutOptions.Fill,
                    Margin = new Thickness(0,10,0,10)
                },
            }
        };

        grtMain.Children.Add(vsl1);


        Content = grtMain;
    }
}
