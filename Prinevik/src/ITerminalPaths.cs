namespace Briraria;

/// <summary>
/// The folders of a terminal: app, data, backup and download.
/// </summary>
public interface ITerminalPaths : IAppPaths, IDataPaths, IBackupPaths, IDownloadFolderPath
{
}
