/*
 * Holds bindable state for a general message popup: title, message, title colour, image name and
 * several widths. ObservableProperty generates change-notifying public properties from these
 * fields. The defaults give a red title and an error symbol image.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using System;

namespace Prinevik.Mobile.CustomControls.Popups.CustomPopup;

public partial class PopupViewModel : ViewModelBase
{
    [ObservableProperty]
    private string popupTitel;

    [ObservableProperty]
    private string message;

    [ObservableProperty]
    private Microsoft.Maui.Graphics.Color titelColor = Color.FromArgb("ed1b24");

    [ObservableProperty]
    private string imageSource = "popup_error_symbol";

    /// <summary>
    /// Widths are computed once, at construction, from the display width at that moment; on a
    /// 400-unit screen this gives container 360, popup 320, message 280 and button 160.
    /// </summary>
    [ObservableProperty]
    private int containerWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.9));

    [ObservableProperty]
    private int popupWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8));

    [ObservableProperty]
    private int messageWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8)) - 40;

    [ObservableProperty]
    private int buttonWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.4));
}
