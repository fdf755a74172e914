/*
 * Holds the bindable state of a yes/no popup: title, message, title colour, and widths sized from
 * the main display when each instance is created.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using System;
using Color = Microsoft.Maui.Graphics.Color;

namespace Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup;

public partial class YesNoPopupViewModel : ViewModelBase
{
    [ObservableProperty]
    private string popupTitel;
    [ObservableProperty]
    private string message;
    [ObservableProperty]
    private Color titelColor = Color.FromRgb(237, 27, 36);
    [ObservableProperty]
    private int popupWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8));
    [ObservableProperty]
    private int messageWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8))-40;
    [ObservableProperty]
    private int buttonWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.4));
}
