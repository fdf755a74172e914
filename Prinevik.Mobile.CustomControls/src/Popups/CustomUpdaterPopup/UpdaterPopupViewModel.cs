/*
 * View model for an update progress popup. Load subscribes to the updater's two events and shows a
 * starting message. Each info change copies the reported content into bindable properties and
 * derives a rounded percentage and two visibility flags. When the update finishes, it detaches
 * both handlers and closes the assigned Popup, so Popup must be set first. Sizes are fixed
 * fractions of the screen, computed once when the view model is constructed.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using Microsoft.Maui.Devices;
using Prinevik.Services.Interfaces;
using Prinevik.Models;
using Prinevik.Mobile.Services;
using System.Diagnostics.CodeAnalysis;

namespace Prinevik.Mobile.CustomControls.Popups.CustomUpdaterPopup
{
    public partial class UpdaterPopupViewModel : ObservableObject
    {

        public Action ClosePopup { get; set; }
        public Popup Popup { get; set; }

        /// <summary>
        /// Pixel width divided by density gives device-independent units; for example, 1080 px at
        /// density 3 is 360, times 0.9 gives 324.
        /// </summary>
        [ObservableProperty]
        private int popupWidth = Convert.ToInt32(
        Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.9));
        [ObservableProperty]
        private int popupHeight = Convert.ToInt32(
        Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.25));

        [ObservableProperty]
        private int messageWidth = Convert.ToInt32(
        Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.65));

        [ObservableProperty]
        private int buttonWidth = Convert.ToInt32(
        Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.4));

        [ObservableProperty]
        private string message;

        [ObservableProperty]
        private double overallProgress;
        [ObservableProperty]
        private int overallProgressInPercent;
        [ObservableProperty]
        private bool isPercentageVisible;


        [ObservableProperty]
        private double fileProgress;

        [ObservableProperty]
        private bool isFileProgressVisible;

        [ObservableProperty]
        [NotNull]
        private string remainingTimeTracker;

        private IMobileUpdater mobileUpdater;
        #nullable enable
        public UpdaterPopupViewModel(IMobileUpdater mobileUpdater)
        {
            this.mobileUpdater = mobileUpdater;
        }
        private async void OnUpdateFinished(
            object? sender, 
            EventArgs e)
        {
            // Detaching first stops later updater events from reaching a popup that is closing.
            mobileUpdater.UpdateInfoChanged -= OnUpdateInfoChanged;
            mobileUpdater.UpdateFinished -= OnUpdateFinished;
            await Popup.CloseAsync();
        }

        private void OnUpdateInfoChanged(
            object? sender,
            UpdaterPopupContent content)
        {
            Message = content.Message;
            OverallProgress = content.OverallProgress;
            // Treats overall progress as a fraction; 0.456 becomes 46.
            OverallProgressInPercent = Convert.ToInt32(Math.Round(OverallProgress * 100));
            IsPercentageVisible = OverallProgress > 0;
            FileProgress = content.FileProgress;
            // The bar shows only strictly between 0 and 100, so it hides before a file starts and
            // once it reaches 100.
            IsFileProgressVisible = FileProgress > 0 && FileProgress < 100;
            RemainingTimeTracker = content.RemainingTimeTracker;
           
        }
        public void Load(string  updatedMessage)
        {

            // Each call adds another subscription, so a second Load would run each handler twice
            // per event.
            mobileUpdater.UpdateInfoChanged += OnUpdateInfoChanged;
            mobileUpdater.UpdateFinished += OnUpdateFinished;
            Message = updatedMessage;
        }
    }
}
