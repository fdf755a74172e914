/*
 * Holds a database folder path fixed at construction and builds file paths by joining a file name
 * onto it with Path.Combine.
 */
namespace Dralelin.Infrastructure.Database;

/// <inheritdoc />
public sealed class HardcodedDralelinDatabaseFolder : IDralelinDatabaseFolder
{
    public string DatabaseFolder { get; }

    public HardcodedDralelinDatabaseFolder(string databaseFolderPath)
    {
        DatabaseFolder = databaseFolderPath;
    }

    public string GetDatabasePath(string databaseFilename)
    {
        return Path.Combine(DatabaseFolder, databaseFilename);
    }
}
