/*
 * Wraps the SQLite base repository and passes the path, optional password, read-only flag and lock
 * straight to it.
 */
using Briraria.Sqlite.Infrastructure;

namespace Prinevik.Mobile.Module.Model;

public class DatabaseRepository(string databasePath, string databasePassword = null, bool readOnly = false, object repositoryLock = null) : SqliteRepository(databasePath, databasePassword, readOnly, repositoryLock)
{
    /// <summary>
    /// Copies the constructor path into a settable property; assigning it later leaves the path
    /// already given to the base unchanged.
    /// </summary>
    public string DatabasePath { get; set; } = databasePath;
}
