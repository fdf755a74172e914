// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls): RadBusyIndicator, built from MAUI's
// ContentView and ActivityIndicator.
namespace Telerik.Maui.Controls;

public enum AnimationType { Animation6 }

/// <summary>
/// Shows its Content; while IsBusy it shows a running activity indicator and the BusyContent instead.
/// </summary>
public class RadBusyIndicator : ContentView
{
    public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), false, propertyChanged: (b, o, n) => ((RadBusyIndicator)b).ShowBusy());

    private readonly ContentPresenter contentPresenter = new();
    private readonly ActivityIndicator indicator = new();
    private readonly ContentView busyContentView = new();
    private readonly VerticalStackLayout busyLayout;

    public RadBusyIndicator()
    {
        busyLayout = new VerticalStackLayout { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Children = { indicator, busyContentView } };
        ShowBusy();
        ControlTemplate = new ControlTemplate(() => new Grid { contentPresenter, busyLayout });
    }

    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    public View BusyContent
    {
        get => busyContentView.Content;
        set => busyContentView.Content = value;
    }

    /// <summary>
    /// MAUI's activity indicator has a single animation.
    /// </summary>
    public AnimationType AnimationType { get; set; }

    public double AnimationContentWidthRequest
    {
        get => indicator.WidthRequest;
        set => indicator.WidthRequest = value;
    }

    public double AnimationContentHeightRequest
    {
        get => indicator.HeightRequest;
        set => indicator.HeightRequest = value;
    }

    private void ShowBusy()
    {
        indicator.IsRunning = busyLayout.IsVisible = IsBusy;
        contentPresenter.IsVisible = !IsBusy;
    }
}
