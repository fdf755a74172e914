using System;

namespace Dralelin.Infrastructure.Database;

/// <summary>
///     Interface for a service to create dynamic connection strings
/// </summary>
public interface IConnectionStringProvider
{
    /// <summary>
    ///     Gets a spezific connection string by the name of the databasefile this connection is for
    /// </summary>
    /// <param name="databaseFileName">The name of the database for the connectionstring</param>
    /// <returns>The connection string</returns>
    /// <exception cref="ArgumentException">Missing database file as an input value</exception>
    string GetConnectionString(string databaseFileName = null);
}
