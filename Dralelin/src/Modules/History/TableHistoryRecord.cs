/*
 * History of one table row, serialized with MessagePack. It keeps the table name, the item name
 * and the records. ObjectKey is excluded from both XML and MessagePack, so after deserialization
 * it is null and only TableName and ItemName remain.
 */
namespace Dralelin.Modules.History
{
    #region using directives

    using System.Xml.Serialization;

    using Dralelin.Infrastructure.Database;

    using Briraria.Diagnostics;

    using MessagePack;

    #endregion

    [MessagePackObject]
    public sealed class TableHistoryRecord
    {

        [Key(0)]
        public string TableName { get; set; }

        [Key(1)]
        public string ItemName { get; set; }

        [Key(2)]
        public HistoryRecord[] Records { get; set; }

        [XmlIgnore]
        [IgnoreMember]
        public SerializeableTableRowId ObjectKey { get; set; }

        // default constructor needed for xml serialization
        public TableHistoryRecord()
        {
        }

        /// <summary>
        /// Asserts records is not null. objectKey is not checked, and a null value throws when
        /// TableName is read from it.
        /// </summary>
        public TableHistoryRecord(SerializeableTableRowId objectKey, HistoryRecord[] records)
        {
            Assert.NotNull(records, nameof(records));
            TableName = objectKey.TableName;
            ItemName = objectKey.ItemName;
            Records = records;
            ObjectKey = objectKey;
        }
    }
}
