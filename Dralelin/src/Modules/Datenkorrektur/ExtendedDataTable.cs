using Briraria.Diagnostics;
using System.Collections.Generic;
using System.Data;

namespace Dralelin.Modules.Datenkorrektur;

/// <summary>
/// A DataTable which contains beside binary data informations about the DataColumns in
/// one single Object, a attached instance of the Datatable with all informations is required.
/// </summary>
public sealed class ExtendedDataTable : object
{
  /// <summary>
  /// Get or set the DataTable.
  /// </summary>
  public DataTable DataTable
  {
    get;
    set;
  }

  public string RowVersionColumn
  {
    get;
    set;
  }

  /// <summary>
  /// Get or set a flag save a copy into history-table.
  /// </summary>
  public bool SaveHistoryCopy
  {
    get;
    set;
  }

  /// <summary>
  /// Get or set is a list of changeable columns.
  /// </summary>
  public List<string> EditableColumns
  {
    get;
    set;
  }

  /// <summary>
  /// Get or set is a list of columns which are the identifier of the datatable.
  /// </summary>
  public List<string> IdentifierColumns
  {
    get;
    set;
  }

  /// <summary>
  /// Returns the positions of identifier columns, matched by column Caption, not ColumnName.
  /// Example: captions A, B, C with identifiers C and A give [0, 2] in column order. Throws if
  /// DataTable or IdentifierColumns is null, as after the empty constructor.
  /// </summary>
  public List<int> GetIdentifierIndices()
  {
    var indices = new List<int>();

    var index = 0;
    foreach (DataColumn column in DataTable.Columns)
    {
      if (IdentifierColumns.Contains(column.Caption))
      {
        indices.Add(index);
      }
      index++;
    }
    return indices;
  }

  /// <summary>
  /// Get or set a properties, which set a column, this can be used as a grouping criteria.
  /// </summary>
  public string GroupingColumn
  {
    get;
    set;
  }

  public ExtendedDataTable()
  {
  }

  /// <summary>
  /// Stellt eine Instanz der ExtendedDataTable Klasse zur Verfügung. Nicht alle Spalten
  /// von der DataTable sind veränderbar, Änderungen werden zuck aus dem Client an den Server übertragen.
  /// </summary>
  /// <param name="table">Die DataTable.</param>
  /// <param name="changeableColumns">Namen der veränderbaren Spalten von der DataTable.</param>
  /// <param name="identifierColumns">Namen der Spalten, welche der Key von der Datatable darstellen.</param>
  /// <param name="groupingColumn">Gruppierungsspalten.</param>
  /// <param name="saveHistoryCopy">True wenn die Backendseitig eine Kopie vor und nach den Änderungen erstellt
  /// und Protoziert werden soll.</param>
  /// <param name="rowVersionColumn">RowVersionColumn.</param>
  public ExtendedDataTable(DataTable table, List<string> changeableColumns,
    List<string> identifierColumns, string groupingColumn = null, bool saveHistoryCopy = false, 
    string rowVersionColumn = null)
  {
    // The three required inputs are checked before any property is set, so a failed check leaves
    // no half-filled object.
    Assert.NotNull(table, "table");
    Assert.NotNull(changeableColumns, "changeableColumns");
    Assert.NotNull(identifierColumns, "identifierColumns");

    // No identifier column may also be editable, so key values cannot be changed through the
    // editable set.
    foreach (var identifierColumn in identifierColumns)
    {
      Assert.That(!changeableColumns.Contains(identifierColumn),
        "IdentifierColumns must noch match any Changeable Columns.");
    }

    SaveHistoryCopy = saveHistoryCopy;
    GroupingColumn = groupingColumn;
    RowVersionColumn = rowVersionColumn;
    // The lists are stored by reference, not copied.
    DataTable = table;
    EditableColumns = changeableColumns;
    IdentifierColumns = identifierColumns;
  }

  /// <summary>
  /// Erstellt eine neue Instanz der ExtendedDataTable Klasse. Es wird eine Kopie der DataTable erstellt,
  /// jedoch ohne Data.
  /// </summary>
  /// <returns>Eine DataTable mit der gleichen Struktur, jedoch ohne Data.</returns>
  public ExtendedDataTable CopySchema()
  {
    // DataTable.Clone copies structure only, with no rows; the column lists are shared with this
    // instance, not copied.
    return new ExtendedDataTable(DataTable.Clone(), EditableColumns, IdentifierColumns, GroupingColumn, SaveHistoryCopy, RowVersionColumn);
  }
}
