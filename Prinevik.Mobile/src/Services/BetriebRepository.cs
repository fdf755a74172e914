using System.Globalization;
using Briraria;
using Briraria.Sqlite.Infrastructure;
using Microsoft.Data.Sqlite;
using Prinevik.Models;

namespace Prinevik.Mobile.Services;

/// <summary>
/// Base of the repositories of the app's operating data, each one SQLite file in the data folder.
/// Dates and decimals come back from SQLite as invariant text.
/// </summary>
public abstract class BetriebRepository
{
    protected readonly SqliteRepository repo;

    protected BetriebRepository(string dbFileName, TransNummerRepository transNummerRepository, ITerminalPaths paths)
    {
        repo = new SqliteRepository(paths.GetDataFilePath(dbFileName), null, false, new object());
    }

    /// <summary>
    /// A null value is stored as NULL.
    /// </summary>
    protected static SqliteParameter CreateSqlParameter(string name, object? value) => new(name, value ?? DBNull.Value);

    protected static DateTime GetDateTimeFromSqlite(string value) => DateTime.Parse(value, CultureInfo.InvariantCulture);

    protected static DateTime? GetNullableDateTimeFromSqlite(string? value) => value == null ? null : GetDateTimeFromSqlite(value);

    protected static decimal? GetNullableDecimalFromSqlite(string? value) => value == null ? null : decimal.Parse(value, CultureInfo.InvariantCulture);

    /// <summary>
    /// Gives a new record its Id (a new GUID) when it has none.
    /// </summary>
    protected static void PrepareInsert(BetriebStructure structure) => structure.Id ??= Guid.NewGuid().ToString();
}
