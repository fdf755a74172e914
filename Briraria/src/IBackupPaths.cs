/*
 * Declares the backup folder and a path lookup for a given file name.
 */
namespace Briraria;

public interface IBackupPaths
{
    string BackupFolder { get; }

    string GetBackupFilePath(string fileName);
}
