/*
 * XML-serializable status of one transferred file. Every property is written as an attribute of
 * its element.
 */
namespace Dralelin.Modules.Fremdsysteme.HintergrundSystem
{
    #region Using directives

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public sealed class HgsFileStatus
    {
        [XmlAttribute]
        public string FileName { get; set; }

        [XmlAttribute]
        public string LastFileName { get; set; }

        [XmlAttribute]
        public DateTime LastTransfer { get; set; }

        [XmlAttribute]
        public DateTime LastCheck { get; set; }

        [XmlAttribute]
        public DateTime LastFileDate { get; set; }

        /// <summary>
        /// Equal when FileName and LastFileName match exactly (ordinal, case-sensitive) and
        /// LastTransfer and LastCheck are equal. LastFileDate takes no part in the comparison. A
        /// null argument throws NullReferenceException.
        /// </summary>
        public bool Compare(HgsFileStatus hgsFileStatus)
        {
            return string.Equals(FileName, hgsFileStatus.FileName, StringComparison.Ordinal) &&
                string.Equals(LastFileName, hgsFileStatus.LastFileName, StringComparison.Ordinal)
                && LastTransfer == hgsFileStatus.LastTransfer && LastCheck == hgsFileStatus.LastCheck;
        }
    }
}
