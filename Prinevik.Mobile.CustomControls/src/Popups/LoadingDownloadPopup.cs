/*
 * Builds a waiting popup entirely in code, and tapping outside does not close it. A title bar, a
 * spinner with loading text, and a cancel button sit in a three-row grid sized from the main
 * display. Colors and the label style come from application resources when they exist. The cancel
 * button runs whatever ICommand is later assigned to CancelCommand, reaching it through a binding
 * to the popup itself.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Views;

namespace Prinevik.Mobile.CustomControls.Popups;

public sealed class LoadingDownloadPopup : Popup
{
    /// <summary>
    /// Stays null when the app has no "Primary" resource, and then the title bar and the button get
    /// no explicit background.
    /// </summary>
    readonly Color backgroundColor;

    public static readonly BindableProperty CancelCommandProperty =
        BindableProperty.Create(nameof(CancelCommand), typeof(ICommand), typeof(LoadingDownloadPopup));

    public ICommand CancelCommand
    {
        get => (ICommand)GetValue(CancelCommandProperty);
        set => SetValue(CancelCommandProperty, value);
    }

    public LoadingDownloadPopup()
    {
        // The user can therefore only leave through the cancel command or code that closes the
        // popup.
        CanBeDismissedByTappingOutsideOfPopup = false;

        if (Microsoft.Maui.Controls.Application.Current?.Resources.TryGetValue("Primary", out var color) is true)
        {
            backgroundColor = (Color)color;
        }

        var titleLabel = new Label
        {
            Text = "Bitte Warten",
            FontSize = 18,
            Padding = 10,
            BackgroundColor = backgroundColor,
            TextColor = Color.FromArgb("#FFFFFFFF"),
        };

        var loadingLabel = new Label
        {
            Text = "Daten werden geladen...",
            VerticalOptions = LayoutOptions.Center
        };

        if (Microsoft.Maui.Controls.Application.Current?.Resources.TryGetValue("BodyMLabelStyle", out var style) is true)
        {
            loadingLabel.Style = (Style)style;
        }

        var activityIndicator = new ActivityIndicator
        {
            IsRunning = true,
            VerticalOptions = LayoutOptions.Center
        };

        var loadingGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Star }
            },
            Padding = new Thickness(20, 0),
            ColumnSpacing = 20,
            Children =
            {
                activityIndicator,
                loadingLabel
            }
        };
        // Places the spinner in the narrow auto column and the text in the star column that takes
        // the remaining width.
        Grid.SetColumn(activityIndicator, 0);
        Grid.SetColumn(loadingLabel, 1);

        var cancelButton = new Button
        {
            Text = "Abbrechen",
            BackgroundColor = backgroundColor,
            TextColor = Color.FromArgb("#FFFFFFFF"),
            Command = CancelCommand,
            Margin = new Microsoft.Maui.Thickness(30, 20)
        };
        // The initializer above reads CancelCommand while it is still unset. This binding is what
        // makes a command assigned after construction reach the button.
        cancelButton.SetBinding(Button.CommandProperty, new Binding(nameof(CancelCommand), source: this));

        Content = new Grid
        {
            WidthRequest = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.9)),
            HeightRequest = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.3)),
            BackgroundColor = Color.FromArgb("#FFFFFFFF"),
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Auto }
            },
            Children =
            {
                titleLabel,
                loadingGrid,
                cancelButton
            },
        };
        // Row 0 is the title, the star row 1 holds the spinner and text, and row 2 holds the
        // cancel button.
        Grid.SetRow(titleLabel, 0);
        Grid.SetRow(loadingGrid, 1);
        Grid.SetRow(cancelButton, 2);
    }
}
