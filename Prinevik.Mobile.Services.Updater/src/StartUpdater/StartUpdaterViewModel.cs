/*
 * Backs the start-up update screen. StartUpdater awaits the updater and then signals completion
 * through UpdaterFinished. OnUpdateInfoChanged copies each UpdaterPopupContent report into
 * observable fields the view binds to. From those reports it derives a whole-number percentage and
 * shows the file progress bar only while a file is partway through.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Models;

namespace Prinevik.Mobile.Services.Updater.StartUpdater
{
    public sealed partial class StartUpdaterViewModel : ViewModelBase
    {
        #region Member

        /// <summary>
        /// The toolkit generates a public property with change notification for each of these
        /// fields, for example Message from message. The handler below assigns through those
        /// properties so the view is notified.
        /// </summary>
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
        /// <summary>
        /// Converts the display width from pixels to device-independent units and takes 90 percent
        /// of it. For example, 1080 / 2.75 = 392.7, times 0.9 = 353.45, which rounds to 353.
        /// </summary>
        [ObservableProperty]
        private int iconWidth = Convert.ToInt32(Math.Round(Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Width / Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Density * 0.90));
        [ObservableProperty]
        private string remainingTimeTracker;
        [ObservableProperty]
        private bool isDebugInfoVisible = false;

        private readonly IMobileUpdater updater;
        private readonly IAppConfig appConfig;

        private static readonly ILog Log = LogManager.GetLog(typeof(StartUpdaterViewModel));
        #endregion

        #region Events
        public event EventHandler UpdaterFinished;
        #endregion

        #region Konstruktor
        public StartUpdaterViewModel(IMobileUpdater updater, IAppConfig appConfig) : base()
        {
            Assert.NotNull(updater, nameof(updater));
            Assert.NotNull(appConfig, nameof(appConfig));

            this.updater = updater;
            this.appConfig = appConfig;
        }

        #endregion

        #region Befehle
        /// <summary>
        /// UpdaterFinished is raised whatever updateSuccessful reports, and also after an exception,
        /// which is logged, not rethrown, so the app goes on as after a failed update.
        /// </summary>
        public async Task StartUpdater()
        {
            try
            {
                var (updateSuccessful,error) = await updater.StartUpdaterWithAccount(false);
                Log.Debug($"{updateSuccessful} {error}");
                UpdaterFinished?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Starten des Updaters", ex);
                UpdaterFinished?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Eventhandler
        private void OnUpdateInfoChanged(object sender, UpdaterPopupContent content)
        {
            Message = content.Message;

            OverallProgress = content.OverallProgress;
            // OverallProgress is treated as a fraction: 0.456 becomes 45.6 and rounds to 46.
            // Math.Round uses banker's rounding, so 0.125 gives 12.
            OverallProgressInPercent = Convert.ToInt32(Math.Round(OverallProgress * 100));
            IsPercentageVisible = OverallProgress > 0;

            FileProgress = content.FileProgress;
            // The file bar shows only strictly between 0 and 100. It is hidden both before a file
            // starts and once it reaches 100.
            IsFileProgressVisible = FileProgress > 0 && FileProgress < 100;

            RemainingTimeTracker = content.RemainingTimeTracker;
        }

        #endregion
    }
}
