using Briraria.Sqlite.Infrastructure;

namespace Prinevik.Mobile.Module.Model;

public class DatabaseRepository(string databasePath, string databasePassword, bool readOnly, object repositoryLock) : SqliteRepository(databasePath, databasePassword, readOnly, repositoryLock)
{
    /// <summary>
    /// Setting this does not change the path the base repository received.
    /// </summary>
    public string DatabasePath { get; set; } = databasePath;
}
