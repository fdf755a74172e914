/*
 * Supplies the connection string held by an injected container. The optional database file name
 * passed to GetConnectionString is never read, so every call returns the container's
 * ConnectionString.
 */
using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.Database;

/// <inheritdoc />
public sealed class DralelinConnectionStringProvider : IConnectionStringProvider
{
    private readonly IConnectionStringContainer connectionString;


    /// <param name="connectionString">
    ///     Must not be <see langword="null" />
    /// </param>
    public DralelinConnectionStringProvider(IConnectionStringContainer connectionString)
    {
        // Asserted non-null before being stored, because GetConnectionString reads from it without
        // a further check.
        Assert.NotNull(connectionString, nameof(connectionString));

        this.connectionString = connectionString;
    }


    /// <inheritdoc />
    public string GetConnectionString(string? databaseFileName = default)
    {
        return connectionString.ConnectionString;
    }
}
