/*
 * Declares a download folder and a method that returns a backup download folder string for a file
 * name.
 */
namespace Briraria;

public interface IDownloadFolderPath
{
    string DownloadFolder { get; }

    string GetBackupDownloadFolder(string fileName);
}
