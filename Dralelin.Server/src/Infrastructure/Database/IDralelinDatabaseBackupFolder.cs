namespace Dralelin.Infrastructure.Database;

/// <summary>
///     Service interface to access the dralelin paths
/// </summary>
public interface IDralelinDatabaseBackupFolder
{
    /// <summary>
    ///     The dralelin backup folder
    /// </summary>
    string? BackupFolder { get; }

    /// <summary>
    ///     Gets the corresponding backup path of a database
    /// </summary>
    /// <param name="databaseFilename">The name of the database file</param>
    /// <returns>The path of the database</returns>
    string GetBackupDatabasePath(string databaseFilename);
}
