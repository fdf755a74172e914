namespace Dralelin.Infrastructure.Database;

/// <summary>
/// Exposes a single fixed connection string, which may be null.
/// </summary>
public interface IConnectionStringContainer
{
    /// <summary>
    ///     The connection string
    /// </summary>
    string? ConnectionString { get; }
}
