/*
 * Opens an SQLite repository through the shared base class. It rejects the umlaut option and
 * initializes the SQLitePCL provider after construction.
 */
using Briraria.Sqlite.Infrastructure;
using SQLitePCL;

namespace Prinevik.Mobile.Services.Services.SqliteCipher
{
    public class MauiSqliteRepository : SqliteRepository
    {
        public MauiSqliteRepository(string databasePath, string databasePassword = null, bool readOnly = false, bool supportUmlaute = false, object repositoryLock = null)
            : base(databasePath, databasePassword, readOnly, repositoryLock)
        {
            Diagnostics.Assert.NotNull(databasePath, nameof(databasePath));

            // This implementation cannot handle umlaut support. Passing true always throws instead
            // of silently ignoring the option.
            if (supportUmlaute)
            {
                throw new Exception("Umlaute werden von dieser Sqlite implementierung nicht unterstützt");
            }
            
            // Batteries_V2.Init registers the bundled native SQLite provider that SQLitePCL needs
            // for database calls.
            Batteries_V2.Init(); // Wichtig!
        }
    }
}
