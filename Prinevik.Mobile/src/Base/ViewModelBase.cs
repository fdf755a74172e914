/*
 * Base view model holding a title, a busy flag and screen-derived layout sizes as change-notifying
 * properties generated from the private fields. The sizes are computed once per instance from the
 * main display. The three hooks complete immediately unless a subclass overrides them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Base
{
    public partial class ViewModelBase : ObservableObject
    {
        [ObservableProperty] private string titel;
        /// <summary>
        /// Setting IsBusy also raises a change notification for IsNotBusy, so bindings to the
        /// negated value refresh.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsNotBusy))]
        private bool isBusy;
        public bool IsNotBusy => !IsBusy;
        [ObservableProperty] private bool isInitialized = false;
        /// <summary>
        /// Pixels divided by density give device-independent units: 1080 px at density 2.625 is
        /// 411.43, rounded to 411.
        /// </summary>
        [ObservableProperty] private int fullWidth = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density));
        [ObservableProperty] private int fullHeight = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density));
        [ObservableProperty] private int heightPointEight = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.8));
        [ObservableProperty] private int heightPointFive = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.5));
        [ObservableProperty] private int indicatorSize = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.2));
        [ObservableProperty] private int eightyPercentFixedHeightListView = Convert.ToInt32(Math.Round(DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.7));
        /// <summary>
        /// Unlike the others, this uses the raw pixel width without dividing by density, so a 1080
        /// px width gives 648.
        /// </summary>
        [ObservableProperty] private int barcodeContainerSize = Convert.ToInt32(DeviceDisplay.Current.MainDisplayInfo.Width * 60D / 100D);

        public virtual async Task Init()
        { }
        public virtual async Task LoadOnAppearing()
        { }
        public virtual async Task LoadOnDisappearing()
        { }
    }
}
