/*
 * Names a table in a named database, the value and display columns to read from it, and an
 * optional filter, so that a list of choices can be queried for a form field.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

public sealed class DatabaseSource
{
    public DatabaseSource(string databaseName, string tableName, string valueColumnName, string displayColumnName, string whereFilter = "")
    {
        DatabaseName = databaseName;
        TableName = tableName;
        ValueColumnName = valueColumnName;
        DisplayColumnName = displayColumnName;
        // An empty WhereFilter, the default, adds no WHERE clause when the query is built; any
        // other text is appended after WHERE as given.
        WhereFilter = whereFilter;
    }

    public string DatabaseName { get; set; }

    public string TableName { get; set; }

    public string ValueColumnName { get; set; }

    public string DisplayColumnName { get; set; }

    public string WhereFilter { get; set; }
}
