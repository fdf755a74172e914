/*
 * Holds the app, data, backup and download folders and builds file paths by combining one of them
 * with a file name. The one-argument constructor uses the same folder for all four. The
 * four-argument constructor asserts that the app, data and download folders are given, and uses
 * the data folder, with a logged warning, when no backup folder is.
 */
using Briraria;
using Briraria.Diagnostics;

namespace Prinevik.Mobile.Paths;

public sealed class TerminalPaths : ITerminalPaths
{
    public string AppFolder { get; }

    public string DataFolder { get; }

    public string BackupFolder { get; }

    public string DownloadFolder { get; }

    private static readonly ILog Log = LogManager.GetLog(typeof(TerminalPaths));

    public TerminalPaths(string appDataFolder)
        : this(appDataFolder, appDataFolder, appDataFolder, appDataFolder)
    {
    }

    public TerminalPaths(string appFolder, string? dataFolder, string? backupFolder, string? downloadFolder)
    {
        Assert.NotNull(appFolder, nameof(appFolder));
        Assert.NotNull(dataFolder, nameof(dataFolder));
        Assert.NotNull(downloadFolder, nameof(downloadFolder));

        AppFolder = appFolder;

        DataFolder = dataFolder!;

        DownloadFolder = downloadFolder!;

        if (backupFolder == null)
        {
            Log.Warn("BackupFolder wurde nicht explizit gesetzt und wird auf DataFolder (" + dataFolder + ") gesetzt.");

            BackupFolder = DataFolder;
        }
        else
        {
            BackupFolder = backupFolder;
        }
    }

    public string GetAppFilePath(string fileName)
    {
        return Path.Combine(AppFolder, fileName);
    }

    /// <summary>
    /// Combines with DownloadFolder, not BackupFolder: with DownloadFolder "/dl", "x.zip" gives
    /// "/dl/x.zip".
    /// </summary>
    public string GetBackupDownloadFolder(string fileName)
    {
        return Path.Combine(DownloadFolder, fileName);
    }

    public string GetBackupFilePath(string fileName)
    {
        return Path.Combine(BackupFolder, fileName);
    }

    public string GetDataFilePath(string fileName)
    {
        return Path.Combine(DataFolder, fileName);
    }
}
