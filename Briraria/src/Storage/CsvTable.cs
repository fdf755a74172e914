/*
 * Loads delimited lines into a DataTable whose column count comes from the first line's field
 * count. With a header, that line names the columns, which are typed as string, and is skipped.
 * Without one, DataTable assigns default names such as Column1 and the first line becomes data. No
 * lines gives an empty table that has only its name.
 */
using System.Data;
using Briraria.Collections;
using Briraria.Diagnostics;

namespace Briraria.Storage;

public static class CsvTable
{
    public static DataTable Load(ITextLineProvider lineProvider, string? tableName, char delimiter, bool hasColumnHeader)
    {
        Assert.NotNull(lineProvider);

        var lines = lineProvider.GetLines();
        var dataTable = new DataTable(tableName);

        if (lines.IsNullOrEmpty())
        {
            return dataTable;
        }

        FillTable(dataTable, lines, delimiter, hasColumnHeader);

        return dataTable;
    }

    private static void FillTable(DataTable table, IEnumerable<string> lines, char delimiter, bool hasColumnHeader)
    {
        var firstLine = lines.First();

        var items = firstLine.Split(delimiter);
        var itemCount = items.Length;

        for (var i = 0; i < itemCount; ++i)
        {
            var column = new DataColumn();

            if (hasColumnHeader)
            {
                column.ColumnName = items[i];
                column.DataType = typeof(string);
            }

            table.Columns.Add(column);
        }

        var rowSource = !hasColumnHeader ? lines : lines.Skip(1);

        foreach (var line in rowSource)
        {
            // Each line is split into a row. A line with fewer fields leaves the remaining columns
            // at their defaults, while a line with more fields than columns makes Rows.Add throw.
            table.Rows.Add(line.Split(delimiter));
        }
    }
}
