using Dralelin.Infrastructure;

namespace Dralelin.License
{
    /// <summary>
    /// Relevante Einstellungen für UI-Hosts (z.B. Ribbon-Darstellung)
    /// </summary>
    public sealed class MonitorShellFeatures : IMonitorShellFeatures
    {
        /// <inheritdoc cref="IMonitorShellFeatures.ShellType"/>
        public ClientShellType ShellType { get; set; }

        #region Wind

        /// <summary>
        /// Default-Fenstername (MainShell WindowName)
        /// </summary>
        public string WindowName { get; set; } = "Dralelin-Client";

		/// <inheritdoc cref="IMonitorShellFeatures.SupportedUiThemes" path="//*"/>
		public string[] SupportedUiThemes { get; set; }

		/// <inheritdoc cref="IMonitorShellFeatures.StandardUiTheme" path="//*"/>
		public string StandardUiTheme { get; set; } = "CrystalLight";

		/// <inheritdoc cref="IMonitorShellFeatures.CanSaveAppUserState" path="//*"/>
		public bool CanSaveAppUserState { get; set; } = true;

		/// <inheritdoc cref="IMonitorShellFeatures.ShouldFilterBeSaved" path="//*"/>
		public bool ShouldFilterBeSaved { get; set; }

        #endregion

        /// <inheritdoc cref="IMonitorShellFeatures.ApplyThemeChangeOnlyAtStartUp" path="//*"/>
        public bool ApplyThemeChangeOnlyAtStartUp { get; set; }
    }
}
