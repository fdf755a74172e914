using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#nullable enable

namespace Dralelin.Modules.MobileTerminal.Tif
{
    /// <summary>
    /// One transaction of a terminal as recorded for the integrity check, together with its check
    /// status.
    /// </summary>
    [Serializable]
    public sealed class TransactionIntegrityRecord
    {
        [XmlAttribute("MTSNR")]
        public string? MtSerialNumber { get; set; }

        /// <summary>
        /// In XML this is named "Type" and holds the name of the transaction table.
        /// </summary>
        [XmlAttribute("Type")]
        public string? TransaktionTable { get; set; }

        [XmlAttribute]
        public int TxNumber { get; set; }

        [XmlAttribute]
        public Guid TxId { get; set; }

        [XmlAttribute]
        public DateTime TxTime { get; set; }

        [XmlAttribute]
        public DateTime TxTimeEnd { get; set; }

        [XmlAttribute]
        public TransactionIntegrityStatus Status { get; set; }

        [XmlAttribute]
        public string User { get; set; }
        
        [XmlAttribute]
        public DateTime ClosingTime { get; set; }

        /// <summary>
        /// Undefined (-1) is the value set by the constructor before a check has run.
        /// </summary>
        public enum TransactionIntegrityStatus
        {
            Undefined = -1,
            Exists = 0,
            MissingPrevious = 1,
            Closed = 2,
            DoppelteNummer = 3,
            TxNumMissing = 4
        }

        #region Methods

        /// <summary>
        /// Strings default to empty and times to DateTime.MinValue, so unset values never read as
        /// null.
        /// </summary>
        public TransactionIntegrityRecord()
        {
            Status = TransactionIntegrityStatus.Undefined;
            MtSerialNumber = string.Empty;
            TransaktionTable = string.Empty;
            User = string.Empty;
            TxNumber = 0;
            TxId = Guid.Empty;
            ClosingTime = DateTime.MinValue;
            TxTime = DateTime.MinValue;
            TxTimeEnd = DateTime.MinValue;
        }

        #endregion
    }

    /// <summary>
    /// The root container for a list of records in XML.
    /// </summary>
    [Serializable]
    public sealed class TransactionIntegrityRecordXml
    {
        [XmlElement]
        public List<TransactionIntegrityRecord>? TIFs { get; set; }
    }


    /// <summary>
    /// This class holds the description of one table that contains Transactions.
    /// Additional information is also available.
    /// </summary>
    [Serializable]
    public sealed class TransactionIntegrityTableDescription
    {
        [XmlAttribute]
        public string? Name { get; set; }

        [XmlAttribute("IdColumn")]
        public string? TxIdFieldName { get; set; }

        [XmlAttribute("WapIdColumn")]
        public string? MtSerialNumberFieldName { get; set; }

        [XmlAttribute("TxNumColumn")]
        public string? TxNumFieldName { get; set; }

        [XmlAttribute("TxTimeColumn")]
        public string? TxTimeFieldName { get; set; }

        [XmlAttribute("TxEndTimeColumn")]
        public string? TxEndTimeFieldName { get; set; }

        /// <summary>
        /// Default column names for the terminal id and the transaction number. Name, the id column
        /// and the start-time column stay null.
        /// </summary>
        public TransactionIntegrityTableDescription()
        {
            TxEndTimeFieldName = string.Empty;
            MtSerialNumberFieldName = "WapId";
            TxNumFieldName = "TXNum";
        }

        /// <summary>
        /// Initializes this instance with the specified table name and column names.
        /// </summary>
        /// <param name="name">Table name.</param>
        /// <param name="transIdFieldName">Column name of the transaction id.</param>
        /// <param name="mtSerialNumberFieldName">Column name of the terminal's id.</param>
        /// <param name="transNumFieldName">Column name of the transaction number.</param>
        /// <param name="transTimeFieldName">Column name of the transaction start time.</param>
        /// <param name="transEndTimeFieldName">Column name of the transaction end time.</param>
        public TransactionIntegrityTableDescription(string name, string? transIdFieldName,
            string? mtSerialNumberFieldName, string? transNumFieldName,
            string? transTimeFieldName, string? transEndTimeFieldName)
        {
            Name = name;
            TxIdFieldName = transIdFieldName;
            MtSerialNumberFieldName = mtSerialNumberFieldName;
            TxNumFieldName = transNumFieldName;
            TxTimeFieldName = transTimeFieldName;
            TxEndTimeFieldName = transEndTimeFieldName;
        }

        /// <summary>
        /// Returns the table name.
        /// </summary>
        /// <returns>The table name.</returns>
        public override string? ToString() => Name;
    }
}
