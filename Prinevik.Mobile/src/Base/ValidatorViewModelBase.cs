/*
 * Base view model with validation support that pages drive through a lifecycle: Init once, then
 * LoadOnAppearing and LoadOnDisappearing on each visit. All three do nothing here and are meant to
 * be overridden. It also holds observable title, busy and initialized state and a derived
 * indicator size, and LoadingData shows or closes a blocking loading popup.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Devices;
using Prinevik.Mobile.Features;
using Briraria;

namespace Prinevik.Mobile.Base;

public partial class ValidatorViewModelBase : ObservableValidator
{
    /// <summary>
    /// Changes to Titel also raise change notification for HasTitle, so bindings on it refresh.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasTitle))]
    private string? titel;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotBusy))]
    private bool isBusy;

    [ObservableProperty]
    [SuppressMessage("Style", "IDE0032:Use auto property", Justification = "WCM-IgnoreVariableNameCheck")]
    private bool isInitialized;

    public bool HasTitle => !Titel.IsNullOrEmpty();

    public bool IsNotBusy => !IsBusy;

    /// <summary>
    /// Holds the popup from the latest LoadingData(true) call; LoadingData(false) closes and clears
    /// it, and does nothing when none is held.
    /// </summary>
    private Popup? loadingPopup;

    /// <summary>
    /// Screen width in device-independent units times 0.2, rounded: 1080 px at density 2.75 gives
    /// 392.7 × 0.2 = 78.5, stored as 79.
    /// </summary>
    [ObservableProperty]
    private int indicatorSize = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density) * 0.2));

    public ValidatorViewModelBase()
    {
    }

    public virtual async Task Init()
    {
        await Task.CompletedTask;
    }

    public virtual async Task LoadOnAppearing()
    {
        await Task.CompletedTask;
    }

    public virtual async Task LoadOnDisappearing()
    {
        await Task.CompletedTask;
    }

    public async Task LoadingData(bool isLoading)
    {
        if (isLoading)
        {
            loadingPopup = new LoadingDialogPopup();

            Shell.Current.CurrentPage.ShowPopup(loadingPopup);

            await Task.Delay(500);
        }
        else
        {
            if (loadingPopup != null)
            {
                // HACK: For now, wait a little bit for responsiveness reasons.
                // Directly trying to close the Popup causes problems.

                await Task.Delay(500);

                await loadingPopup.CloseAsync();

                loadingPopup = null;
            }
        }
    }

    public void PropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
    }
}
