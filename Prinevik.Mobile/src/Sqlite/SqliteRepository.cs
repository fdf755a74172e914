using System.Data;
using Briraria.Sqlite.Infrastructure.Helper;
using Microsoft.Data.Sqlite;

namespace Briraria.Sqlite.Infrastructure;

/// <summary>
/// Access to one SQLite database file over one connection. It opens on first use and stays open until
/// <see cref="Dispose"/>, so per-connection settings such as <c>PRAGMA foreign_keys</c> stay in force.
/// Every call holds the repository lock. SQL values are passed as parameters.
/// </summary>
public class SqliteRepository : IDisposable
{
    private readonly string databasePath;
    private readonly string connectionString;
    private readonly object repositoryLock;
    private SqliteConnection? connection;

    public SqliteRepository(string databasePath, string databasePassword, bool readOnly, object repositoryLock)
    {
        this.databasePath = databasePath;
        this.repositoryLock = repositoryLock ?? new object();
        connectionString = new SqliteConnectionStringBuilder
        {
            DataSource = databasePath,
            Mode = readOnly ? SqliteOpenMode.ReadOnly : SqliteOpenMode.ReadWriteCreate,
            Password = databasePassword ?? string.Empty
        }.ToString();
    }

    public bool IsDatabaseAvailable() => File.Exists(databasePath);

    /// <summary>
    /// Creates the database file and runs the SQL (the schema) on it, when the file does not exist yet.
    /// </summary>
    public void CreateDatabaseAndExecute(string sql)
    {
        lock (repositoryLock)
        {
            if (!IsDatabaseAvailable())
            {
                ExecuteNonQuery(sql);
            }
        }
    }

    /// <summary>
    /// Holds the repository lock until the result is disposed, so the calls in between run as one unit.
    /// </summary>
    public IDisposable Begin()
    {
        Monitor.Enter(repositoryLock);
        return new LockScope(repositoryLock);
    }

    public IDbTransaction BeginTransaction()
    {
        lock (repositoryLock)
        {
            return Open().BeginTransaction();
        }
    }

    public void ExecuteNonQuery(string sql, params IDbDataParameter[] parameters) => ExecuteNonQueryWithTransaction(sql, null, parameters);

    public void ExecuteNonQueryWithTransaction(string sql, IDbTransaction? transaction, params IDbDataParameter[] parameters)
    {
        lock (repositoryLock)
        {
            using var command = CreateCommand(sql, transaction, parameters);
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Maps every row of the result; an empty result gives an empty list.
    /// </summary>
    public IList<T> GetList<T>(string sql, Func<SqliteRow, T> map, params IDbDataParameter[] parameters)
    {
        lock (repositoryLock)
        {
            using var command = CreateCommand(sql, null, parameters);
            using var reader = command.ExecuteReader();
            var row = new SqliteRow(reader);
            var list = new List<T>();
            while (reader.Read())
            {
                list.Add(map(row));
            }

            return list;
        }
    }

    public T[] GetArray<T>(string sql, Func<SqliteRow, T> map, params IDbDataParameter[] parameters) => GetList(sql, map, parameters).ToArray();

    /// <summary>
    /// The first row, mapped, or the default when there is none.
    /// </summary>
    public T GetItem<T>(string sql, Func<SqliteRow, T> map, params IDbDataParameter[] parameters) => GetList(sql, map, parameters).FirstOrDefault();

    public DataTable GetTable(string sql)
    {
        lock (repositoryLock)
        {
            using var command = CreateCommand(sql, null, []);
            using var reader = command.ExecuteReader();
            var table = new DataTable();
            table.Load(reader);
            return table;
        }
    }

    public void Dispose()
    {
        lock (repositoryLock)
        {
            connection?.Dispose();
            connection = null;
        }
    }

    private SqliteConnection Open()
    {
        if (connection == null)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
        }

        return connection;
    }

    private SqliteCommand CreateCommand(string sql, IDbTransaction? transaction, IDbDataParameter[] parameters)
    {
        var command = Open().CreateCommand();
        command.CommandText = sql;
        command.Transaction = (SqliteTransaction?)transaction;
        foreach (var parameter in parameters)
        {
            command.Parameters.Add(parameter);
        }

        return command;
    }

    private sealed class LockScope(object repositoryLock) : IDisposable
    {
        public void Dispose() => Monitor.Exit(repositoryLock);
    }
}
