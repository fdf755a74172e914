/*
 * Holds bindable display values for the popup: a red title colour, an image name, and widths
 * scaled from the main screen's device-independent width.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.CustomControls.Popups.LoginRequiredPopup;

public sealed partial class LoginRequiredPopupViewModel : ViewModelBase
{    
    [ObservableProperty]
    private Color titelColor = Color.FromArgb("ed1b24");
    
    [ObservableProperty] 
    private string imageSource = "popup_warning_symbol";

    /// <summary>
    /// Pixel width divided by density gives device-independent units, computed once per instance;
    /// e.g. 1080 px at density 3 is 360, and 90% of that is 324.
    /// </summary>
    [ObservableProperty] 
    private int containerWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.9));

    [ObservableProperty] 
    private int popupWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8));
    
    /// <summary>
    /// Matches the popup width minus 40, e.g. 288 - 40 = 248 on a 360-unit screen.
    /// </summary>
    [ObservableProperty] 
    private int messageWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8)) - 40;

    [ObservableProperty]
    private int buttonWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.4));
}
