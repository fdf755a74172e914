/*
 * Reads one column by integer key through the inherited GetItem helper, against the
 * TMTarifdaten.DB3 file whose path ITerminalPaths supplies; a failing query is logged and turned
 * into null rather than thrown.
 */
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Data.Sqlite;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Services.SqliteCipher;

namespace Prinevik.Mobile.Module.Tarife.Services;

/// <summary>
/// Reads the texts of the tariff database (table TXT_Text, German text by key).
/// </summary>
public sealed class TextRepository(ITerminalPaths terminalPaths) : MauiSqliteRepository(terminalPaths.GetAppFilePath("TMTarifdaten.DB3")), ITextRepository
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TextRepository));

    public string GetTextFromKey(int textKey)
    {
        try
        {
            return GetItem("SELECT Deutsch FROM TXT_Text WHERE TextKey = @textKey", row => row.GetValueOrDefault<string>(0), new SqliteParameter("textKey", textKey));
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Laden des Textes", e);
            // Callers get null on any error, so they cannot tell a failed read from a text stored
            // as NULL, which GetValueOrDefault also returns as null.
            return null;
        }
    }
}
