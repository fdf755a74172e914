using Microsoft.Data.Sqlite;

namespace Briraria.Sqlite.Infrastructure.Helper;

/// <summary>
/// The current row of a query, as the mapping functions of <see cref="SqliteRepository"/> read it.
/// </summary>
public sealed class SqliteRow(SqliteDataReader reader)
{
    /// <summary>
    /// The column's value. NULL gives null for a reference or nullable T and throws for any other T.
    /// </summary>
    public T GetValue<T>(int ordinal) => reader.IsDBNull(ordinal) && default(T) is null ? default! : reader.GetFieldValue<T>(ordinal);

    /// <summary>
    /// The column's value, or the default of T for NULL.
    /// </summary>
    public T? GetValueOrDefault<T>(int ordinal) => reader.IsDBNull(ordinal) ? default : reader.GetFieldValue<T>(ordinal);

    public bool IsNull(int ordinal) => reader.IsDBNull(ordinal);
}
