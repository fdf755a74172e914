/*
 * Declares two property attributes that give a grid column header and a sort order.
 * DataGridColumnAttribute also carries a ColumnType; VertragDataGridColumnAttribute does not. Both
 * implement IDataGridColumnAttribute.
 */
using System;

namespace Dralelin.Infrastructure.DynamicGrid
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DataGridColumnAttribute : Attribute, IDataGridColumnAttribute
    {
        public string ColumnHeader { get; set; }
        public int SortOrder { get; set; }
        public ColumnType ColumnType { get; set; }

        /// <summary>
        /// Chains to the full constructor with ColumnType.Text; for example,
        /// [DataGridColumn("Name", 2)] yields a text column with sort order 2.
        /// </summary>
        public DataGridColumnAttribute(string columnHeader, int sortOrder = 0) : this(columnHeader, ColumnType.Text, sortOrder)
        {
        }

        public DataGridColumnAttribute(string columnHeader, ColumnType columnType, int sortOrder = 0)
        {
            ColumnHeader = columnHeader;
            ColumnType = columnType;
            SortOrder = sortOrder;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class VertragDataGridColumnAttribute : Attribute, IDataGridColumnAttribute
    {
        public string ColumnHeader { get; set; }
        public int SortOrder { get; set; }

        /// <summary>
        /// sortOrder defaults to 0 when omitted.
        /// </summary>
        public VertragDataGridColumnAttribute(string columnHeader, int sortOrder = 0)
        {
            ColumnHeader = columnHeader;
            SortOrder = sortOrder;
        }
    }
}
