/*
 * Identifies one table row by table name and primary key, with an optional display name. Both
 * constructors require a table name and set ItemName to an empty string. SetItemName can then be
 * chained to attach the display name.
 */
using Briraria.Diagnostics;
using System.Linq;

namespace Dralelin.Infrastructure.Database
{
    public struct SerializeableTableRowId
    {
        #region Public Properties

        public string TableName { get; set; }
        public SerializeablePrimaryKey PrimaryKey { get; set; }
        public string ItemName { get; set; }
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Each entry must be non-null; the parameters are copied into a new
        /// SerializeablePrimaryKey.
        /// </summary>
        public SerializeableTableRowId(string tableName, params DataParameter[] primaryKey)
        {
            Assert.NotNull(tableName, nameof(tableName));
            Assert.NotNull(primaryKey, nameof(primaryKey));
            Assert.That(primaryKey.All(pk => pk != null), $"{nameof(primaryKey)} must not contain null entry");

            TableName = tableName;
            ItemName = string.Empty;
            PrimaryKey = new SerializeablePrimaryKey(primaryKey);
        }

        public SerializeableTableRowId(string tableName, SerializeablePrimaryKey primaryKey)
        {
            Assert.NotNull(tableName, nameof(tableName));

            TableName = tableName;
            ItemName = string.Empty;
            PrimaryKey = primaryKey;
        }
        /// <summary>
        /// Mutates this struct and returns a copy of it. Called on a temporary, such as a
        /// property's value, the change is lost unless the returned copy is used.
        /// </summary>
        public SerializeableTableRowId SetItemName(string itemName)
        {
            ItemName = itemName;
            return this;
        }
        #endregion
    }
}
