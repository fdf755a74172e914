/*
 * Describes one file entry for XML serialization and adds text helpers and a field-by-field
 * comparison. XmlSerializer writes each public settable property as an attribute on the element.
 * The two string accessors are marked XmlIgnore, so they stay out of the XML and only render
 * Mandant and User as text.
 */
namespace Dralelin.Modules.Monitor
{
    using System;
    using System.Globalization;
    using System.Xml.Serialization;

    [System.Serializable]
    public sealed class FileStatus
    {
        [XmlAttribute]
        public string Dateiname { get; set; }

        [XmlAttribute]
        public string Dname { get; set; }

        [XmlAttribute]
        public int Mandant { get; set; }

        [XmlAttribute]
        public int User { get; set; }

        [XmlAttribute]
        public string VersionNumber { get; set; }

        [XmlAttribute]
        public string ExtractVersionFrom { get; set; }

        [XmlAttribute]
        public string Request { get; set; }

        [XmlAttribute]
        public int Downloads { get; set; }

        [XmlAttribute]
        public bool Filelock { get; set; }

        [XmlAttribute]
        public DateTime Dateidatum { get; set; }

        [XmlAttribute]
        public bool Geaendert { get; set; }

        [XmlAttribute]
        public bool Generierung { get; set; }

        [XmlAttribute]
        public bool Neu { get; set; }

        [XmlAttribute]
        public DateTime RevisionDatum { get; set; }

        [XmlAttribute]
        public long FileSize { get; set; }

        [XmlAttribute]
        public int CountDownloads { get; set; }

        /// <summary>
        /// Returns an empty string when Mandant is 0 or negative, including the default 0;
        /// otherwise returns the number formatted with the current culture. For example, 0 gives an
        /// empty string and 12 gives "12".
        /// </summary>
        [XmlIgnore]
        public string MandantS
        {
            get
            {
                if (this.Mandant <= 0)
                {
                    return string.Empty;
                }

                return this.Mandant.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Applies the same rule to User: values of 0 or below become an empty string.
        /// </summary>
        [XmlIgnore]
        public string UserS
        {
            get
            {
                if (this.User <= 0)
                {
                    return string.Empty;
                }

                return this.User.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Returns true only when all sixteen serialized properties match. Strings use ordinal,
        /// case-sensitive comparison, and two nulls count as equal. DateTime values compare by
        /// ticks only, so the same instant with a different Kind still matches. The argument must
        /// not be null, because its members are read directly.
        /// </summary>
        public bool Compare(FileStatus fileStatus)
        {
            return (
                        string.Equals(this.Dateiname, fileStatus.Dateiname, StringComparison.Ordinal)
                        && string.Equals(this.Dname, fileStatus.Dname, StringComparison.Ordinal)
                        && this.Mandant == fileStatus.Mandant
                        && this.User == fileStatus.User
                        && string.Equals(this.VersionNumber, fileStatus.VersionNumber, StringComparison.Ordinal)
                        && string.Equals(this.ExtractVersionFrom, fileStatus.ExtractVersionFrom, StringComparison.Ordinal)
                        && string.Equals(this.Request, fileStatus.Request, StringComparison.Ordinal)
                        && this.Downloads == fileStatus.Downloads
                        && this.Filelock == fileStatus.Filelock
                        && this.Dateidatum == fileStatus.Dateidatum
                        && this.RevisionDatum == fileStatus.RevisionDatum
                        && this.Geaendert == fileStatus.Geaendert
                        && this.Generierung == fileStatus.Generierung
                        && this.Neu == fileStatus.Neu
                        && this.FileSize == fileStatus.FileSize
                        && this.CountDownloads == fileStatus.CountDownloads
                    );
        }
    }
}
