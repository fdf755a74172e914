using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Dralelin.Modules.DokumentenArchiv;

using Briraria.Diagnostics;

namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// MergedDokument
    /// </summary>
    public sealed class MergedDokument
    {
        /// <summary>
        /// TemplateArt
        /// </summary>
        [XmlAttribute]
        public DruckTemplateArt TemplateArt { get; set; }

        /// <summary>
        /// TemplateBezeichnung
        /// </summary>
        [XmlAttribute]
        public string? TemplateBezeichnung { get; set; }

        /// <summary>
        /// Werbeanschreiben
        /// </summary>
        [XmlAttribute]
        public bool Werbeanschreiben { get; set; }

        /// <summary>
        /// CreationDate
        /// </summary>
        [XmlAttribute]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// UnterschriftNotwendig
        /// </summary>
        [XmlAttribute]
        public bool UnterschriftNotwendig { get; set; }

        /// <summary>
        /// ExportData
        /// </summary>
        [XmlElement]
        public byte[]? ExportData { get; set; }

        /// <summary>
        /// Dateiname ohne Endung
        /// </summary>
        [XmlIgnore]
        public string FileNameWithoutExtension =>
            string.Format(CultureInfo.CurrentCulture, "{0}_{1}", TemplateBezeichnung, CreationDate.ToString("yyyyMMdd_HHmmss", CultureInfo.CurrentCulture));

        /// <summary>
        /// Betreff (für Email-Versand)
        /// </summary>
        [XmlIgnore]
        public string? Betreff { get; set; }

        /// <summary>
        /// FileType
        /// </summary>
        [XmlIgnore]
        public FileType FileType { get; set; }

        #region Konstruktoren
        /// <summary>
        /// DruckController benötigt diese für die Serialisierung
        /// </summary>
        public MergedDokument()
        {
        }

        /// <summary>
        /// akuelle Zeit wird als Erstellungszeit genutzt
        /// </summary>
        /// <param name="template">Template, welches der Template-Engine übergeben worden ist</param>
        /// <param name="fileType">Zieldateityp</param>
        public MergedDokument(DruckTemplate template, FileType? fileType = null)
        {
            // Fails before any field is read, so a null template never gets past this point.
            Briraria.Diagnostics.Assert.NotNull(template);

            TemplateArt = template.TemplateArt;
            TemplateBezeichnung = template.Bezeichnung;
            Werbeanschreiben = template.Werbeanschreiben;
            // Uses local time, and that time also ends up in FileNameWithoutExtension.
            CreationDate = DateTime.Now;
            Betreff = template.Betreff;
            // An explicit file type takes precedence over the template's own type.
            FileType = fileType ?? template.FileType;
            UnterschriftNotwendig = template.UnterschriftNotwendig;
        }

        /// <summary>
        /// Erstellt das Dokument mit den Daten aus einem Exportstream
        /// </summary>
        /// <param name="template">Template, welches der Template-Engine übergeben worden ist</param>
        /// <param name="fileType">Zieldateiformat</param>
        /// <param name="exportStream">exportstream</param>
        public MergedDokument(DruckTemplate template, FileType fileType, MemoryStream exportStream)
            : this(template, fileType)
        {
            Assert.NotNull(exportStream);
            // Copies the whole buffer no matter where the stream position is.
            ExportData = exportStream.ToArray();
        }

        /// <summary>
        /// Erstellt das Dokument mit bereits exportierten Daten
        /// </summary>
        /// <param name="template">Template, welches der Template-Engine übergeben worden ist</param>
        /// <param name="fileType">Zieldateiformat</param>
        /// <param name="exportData">exportData</param>
        public MergedDokument(DruckTemplate template, FileType fileType, byte[] exportData)
        : this(template, fileType)
        {
            Assert.NotNull(exportData);
            // Keeps the caller's array without copying it.
            ExportData = exportData;
        }

        #endregion
    }
}
