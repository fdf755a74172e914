/*
 * Builds, in code, a popup with a title bar above a row that holds a running activity indicator
 * and a loading text. Its size follows the main display, and the title colour and text style come
 * from application resources when those are defined.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace Prinevik.Mobile.Features;

public sealed class LoadingDialogPopup : Popup
{
    public LoadingDialogPopup()
    {
       // Tapping outside does not dismiss it; ValidatorViewModelBase.LoadingData(false) closes it.
       CanBeDismissedByTappingOutsideOfPopup = false;

        // Size in device-independent units is 90% of display width and 20% of height, e.g.
        // 1080×2400 px at density 2.75 gives 353×175. Row 0 sizes to the title and row 1 takes the
        // rest.
        var mainContainer = new Grid
        {
            WidthRequest = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density) * 0.9)),
            HeightRequest = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density) * 0.2)),
            RowDefinitions =
            { 
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            },
            BackgroundColor = Color.FromArgb("#FFFFFFFF")
        };


        var label = new Label
        {
            Text = "Bitte Warten",
            FontSize = 18,
            Padding = 10,
            TextColor = Color.FromArgb("#FFFFFFFF")
        };

        // The background is set only when a "Primary" resource exists, and the cast assumes it is
        // a Color.
        if (Application.Current?.Resources.TryGetValue("Primary", out var primaryColor) ?? false)
        {
            label.BackgroundColor = (Color)primaryColor;
        }

        mainContainer.Children.Add(label);
        mainContainer.SetRow(label, 0);

        // Column 0 fits the indicator and column 1 takes the remaining width for the text.
        var loadindInfoGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            },
            Padding = new Thickness(20, 0, 20, 0),
            ColumnSpacing = 20
        };

        mainContainer.Children.Add(loadindInfoGrid);
        mainContainer.SetRow(loadindInfoGrid, 1);

        var loadingText = new Label
        {
            Text = "Daten werden geladen...",
            VerticalOptions = LayoutOptions.Center
        };

        if (Application.Current?.Resources.TryGetValue("BodyMLabelStyle", out var value1) ?? false)
        {
            loadingText.Style = (Style)value1;
        }

        var activityIndicator = new ActivityIndicator
        {
            IsRunning = true,
            VerticalOptions = LayoutOptions.Center
        };

        loadindInfoGrid.Children.Add(activityIndicator);
        loadindInfoGrid.SetColumn(activityIndicator, 0); 

        loadindInfoGrid.Children.Add(loadingText);
        loadindInfoGrid.SetColumn(loadingText, 1);

        Content = mainContainer;
    }
}
