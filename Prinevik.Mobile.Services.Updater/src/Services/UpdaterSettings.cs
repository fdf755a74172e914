using System;
using System.Linq;
using Briraria;
using Briraria.Storage;
using Prinevik.Helpers;

namespace Prinevik.Mobile.Services.Updater.Services;

/// <summary>
/// Defines all specific configuration values for updating
/// </summary>
public sealed class UpdaterSettings
{
    public string UpdateUrls { get; set; }
    public string RestUpdateUrl { get; set; }

    /// <summary>
    /// Specifies whether or not an automatic update will be performed, when a docking is detected
    /// </summary>
    public bool UpdateOnDocking { get; set; }
    /// <summary>
    /// Specifies the number of minutes in which the app will be checked for updates periodically
    /// </summary>
    public int UpdateIntervalMinutes { get; set; }
    /// <summary>
    /// Specifies the timeout enforced when reading from an HTTP stream in seconds
    /// </summary>
    public int UpdateReadTimeoutSeconds { get; set; }
    /// <summary>
    /// Specifies the timeout enforced when connecting to an HTTP Host in seconds
    /// </summary>
    public int UpdateConnectionTimeout { get; set; }
    /// <summary>
    /// Specifies the required minimum network quality for updates in scale [0 - 100]
    /// </summary>
    public int UpdateSignalStrengthMin { get; set; }
    /// <summary>
    /// Specifies the amout of attempts the updater will try to check for new updates or apply updates
    /// </summary>
    public int UpdateRetryCount { get; set; }
    /// <summary>
    /// Behaviour when reaching the out of date warning date
    /// </summary>
    public UpdateOutofDateWarningMode OutofDateWarningMode { get; set; }
    /// <summary>
    /// Whether or not the updater will tell us that we're out of date and must update
    /// </summary>
    public bool OutOfDateWarningEnabled { get; set; }
    /// <summary>
    /// Amount of days until warning is displayed
    /// </summary>
    public int OutOfDateAfterDays { get; set; }
    /// <summary>
    /// Relvance: FileSync only! Specifies the amount of attempts the updater will try to download (often bigger) files
    /// </summary>
    public int DownloadRetryCount { get; set; }
    /// <summary>
    /// User name for NTLM proxy authentication
    /// </summary>
    public string NtlmUserName { get; set; }
    /// <summary>
    /// Password for NTLM proxy authentication
    /// </summary>
    public string NtlmPassword { get; set; }
    public string NtlmDomain { get; set; }
    /// <summary>
    /// If Updates are active in Background
    /// </summary>
    public bool UpdateBackgroundEnabled { get; set; }
    /// <summary>
    /// In true, updates are downloaded in the background
    /// A custom event happens after that, so that the download can be finished in the foreground
    /// </summary>
    public bool OnlyDownloadInBackgroundMode { get; set; }
    /// <summary>
    /// Specifis the number of minutes in which the app will be checked for updates periodically in background in UpdateInBackground Worker
    /// </summary>
    public int UpdateBackgroundCheckIntervalMinutes { get; set; }

    /// <summary>
    /// Minimum charge in percent for softwareinstallation
    /// </summary>
    public int MinimumSoftwareInstallBatteryCharge { get; set;}

    /// <summary>
    /// Minimum charge in percent for software installation in files & software install mode
    /// </summary>
    public int MinimumInstallBatteryCharge { get; set;}

    /// <summary>
    /// Specifies if software update should be performed on first run after update
    /// </summary>
    public bool RebootAfterUpdateByRunCount { get; set; }

    /// <summary>
    /// Duplicates all RPC calls to e.g. %Local%\UpdateReceivedFiles\*.dat
    /// for debugging purposes
    /// This will increase bandwidth and memory consumption!
    /// </summary>
    public bool SaveSentDataToFileSystem { get; set; }
    /// <summary>
    /// allow cancel button for background updates
    /// </summary>
    public bool ShowCancelButton { get; set; }
    /// <summary>
    /// used for background process
    /// </summary>
    public string BackgroundUpdaterFileList { get; set; }


    public UpdaterSettings(IAppConfig config)
    {
        ((IDefaultsAppConfig)config).Changed += (s, e) => Load(config);
        Load(config);
    }

    private void Load(IAppConfig config)
    {
        UpdateUrls = string.Join(";", config.GetAll("UpdateUrl").ToArray());
        RestUpdateUrl = config.Get("RestUpdateUrl");
        UpdateOnDocking = ((IDefaultsAppConfig)config).GetBool("UpdateOnDocking", false);
        UpdateIntervalMinutes = ((IDefaultsAppConfig)config).GetInt("UpdateIntervalMin", 10);
        UpdateReadTimeoutSeconds = ((IDefaultsAppConfig)config).GetInt("UpdateReadTmOut", 100);
        UpdateRetryCount = ((IDefaultsAppConfig)config).GetInt("UpdateRetryCount", 1, value => Math.Max(1, value));
        UpdateConnectionTimeout = ((IDefaultsAppConfig)config).GetInt("UpdateConnectTimeout", 45);
        UpdateSignalStrengthMin = ((IDefaultsAppConfig)config).GetInt("UpdateSignalStrengthMin", 0);
        OutofDateWarningMode = ((IDefaultsAppConfig)config).GetEnum<UpdateOutofDateWarningMode>("OutofDateWarningMode", UpdateOutofDateWarningMode.SaveLastUpdate);
        OutOfDateWarningEnabled = ((IDefaultsAppConfig)config).GetBool("UpdateWarnOutdated", true);
        OutOfDateAfterDays = ((IDefaultsAppConfig)config).GetInt("UpdateWarnAfterDays", 3);

        // FileSync
        DownloadRetryCount = ((IDefaultsAppConfig)config).GetInt("DownloadRetryCount", 5, value => MathHelper.Clamp(value, 1, 25));

        // Proxy Setting
        NtlmUserName = ((IDefaultsAppConfig) config).Get("NtlmUserName", string.Empty);
        NtlmDomain = ((IDefaultsAppConfig) config).Get("NtlmDomain", string.Empty);
        NtlmPassword = StringHelper.ConvertFromBase64(((IDefaultsAppConfig) config).Get("NtlmPassword", string.Empty));
            
        UpdateBackgroundEnabled = ((IDefaultsAppConfig)config).GetBool("UpdateBackgrEnabled", false);
        OnlyDownloadInBackgroundMode = ((IDefaultsAppConfig) config).GetBool("OnlyDownloadInBackgroundMode", false);
        UpdateBackgroundCheckIntervalMinutes = ((IDefaultsAppConfig) config).GetInt("UpdateCheckInterval", 60);
        BackgroundUpdaterFileList = ((IDefaultsAppConfig) config).Get("UpdateBackgrFileList", string.Empty);

        MinimumSoftwareInstallBatteryCharge = ((IDefaultsAppConfig) config).GetInt("UpdateInstallSoftwareMinBattery", 5, value => MathHelper.Clamp(value, 0, 100));

        MinimumInstallBatteryCharge = ((IDefaultsAppConfig) config).GetInt("UpdateInstallMinBattery", 5, value => MathHelper.Clamp(value, 0, 100));

        RebootAfterUpdateByRunCount = ((IDefaultsAppConfig) config).GetBool("RebootAfterUpdateByRunCount", false);
        SaveSentDataToFileSystem = ((IDefaultsAppConfig) config).GetBool("UpdateSaveSentDataToFileSystem", false);
        ShowCancelButton = ((IDefaultsAppConfig) config).GetBool("ShowCancelButton", false);
        
        BackgroundUpdaterFileList = ((IDefaultsAppConfig) config).Get("UpdateBackgrFileList", string.Empty);
    }
}
