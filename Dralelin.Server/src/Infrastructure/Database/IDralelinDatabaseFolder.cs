namespace Dralelin.Infrastructure.Database;

/// <summary>
///     Service interface to access the dralelin paths
/// </summary>
public interface IDralelinDatabaseFolder
{
    /// <summary>
    ///     The dralelin database folder
    /// </summary>
    string? DatabaseFolder { get; }

    /// <summary>
    ///     Gets the corresponding path of a database
    /// </summary>
    /// <param name="databaseFilename">The name of the database file</param>
    /// <returns>The path of the database</returns>
    string GetDatabasePath(string databaseFilename);
}
