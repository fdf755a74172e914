/*
 * Describes one statistics query read from XML: the select statement and columns, filter switches,
 * CSV and PDF export settings, status and photo columns, timeouts, an optional id generator and a
 * custom command. Most settings are attributes, while the statement, the columns and the nested
 * objects are elements. Initializer defaults stay in effect when the XML omits an attribute,
 * because XmlSerializer only sets the members it finds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

public sealed class StatistikScript
{
    /// <summary>
    /// As an element, the SQL text keeps its line breaks, which XML attribute-value normalization
    /// would turn into spaces.
    /// </summary>
    [XmlElement("selectStatement")]
    public string SelectStatement { get; set; }

    /// <summary>
    /// Read from a columns wrapper element holding one column element per entry.
    /// </summary>
    [XmlArray("columns")]
    [XmlArrayItem(typeof (StatistikColumn), ElementName = "column")]
    public StatistikColumn[] Columns { get; set; }

    [XmlAttribute("name")]
    public string Name { get; set; }

    [XmlAttribute("list")]
    public bool List { get; set; }

    [XmlAttribute("dateFilter")]
    public string DateFilter { get; set; }

    [XmlAttribute("StichTagFilter")]
    public bool StichTagFilter { get; set; }

    [XmlAttribute("kassiererNummerFilter")]
    public string KassiererNummerFilter { get; set; }

    [XmlAttribute("displayName")]
    public string DisplayName { get; set; }

    [XmlAttribute("sumColumns")]
    public string SumColumns { get; set; }

    [XmlAttribute("csvDelimiter")]
    public string CsvDelimiter { get; set; } = ",";

    /// <summary>
    /// Not serialized because it has no setter; Single throws unless CsvDelimiter holds exactly one
    /// character, so "," gives ',' while ";;" or an empty string fails on read.
    /// </summary>
    public char CsvDelimiterChar => this.CsvDelimiter.Single();

    [XmlAttribute("csvBlockDelimiter")]
    public string CsvBlockDelimiter { get; set; } = "\"";

    [XmlAttribute("csvIncludeColumnHeader")]
    public bool CsvIncludeColumnHeader { get; set; } = true;

    [XmlAttribute("showGroupPanel")]
    public bool ShowGroupPanel { get; set; }

    [XmlAttribute("pdfPaperType")]
    public string PdfPaperType { get; set; }

    [XmlAttribute("pdfPageOrientation")]
    public string PdfPageOrientation { get; set; }

    [XmlAttribute("pdfShowHeader")]
    public bool PdfShowHeader { get; set; }

    [XmlAttribute("pdfHeaderName")]
    public string PdfHeaderName { get; set; }

    [XmlAttribute("pdfShowMandant")]
    public bool PdfShowMandant { get; set; }

    [XmlAttribute("pdfShowDatumZeit")]
    public bool PdfShowDatumZeit { get; set; }

    [XmlAttribute("pdfShowSachbearbeiterLogin")]
    public bool PdfShowSachbearbeiterLogin { get; set; }

    [XmlAttribute("pdfShowFilter")]
    public bool PdfShowFilter { get; set; }

    [XmlAttribute("pdfShowSum")]
    public bool PdfShowSum { get; set; }

    [XmlAttribute("pdfExtraValueLabel")]
    public string PdfExtraValueLabel { get; set; }

    [XmlAttribute("pdfExtraValueContentGenerator")]
    public string PdfExtraValueContentGenerator { get; set; }

    [XmlAttribute("statusColumn")]
    public string StatusColumn { get; set; }

    [XmlAttribute("fotoColumn")]
    public string FotoColumn { get; set; }

    [XmlAttribute("statusTable")]
    public string StatusTable { get; set; }
    [XmlAttribute("statusZuweisungTable")]
    public string StatusZuweisungTable { get; set; }

    /// <summary>
    /// 60000 ms, which is 60 seconds, applies when the attribute is absent.
    /// </summary>
    [XmlAttribute("connectionTimeoutMilliSeconds")]
    public int ConnectionTimeoutMilliSeconds { get; set; } = 60000;

     [XmlAttribute("extendedCommandTimeoutMultiplier")]
    public int ExtendedCommandTimeoutMultiplier { get; set; } = 1;

    [XmlAttribute("primaryKey")]
    public string PrimaryKey { get; set; }

    [XmlAttribute("invisibleColumns")]
    public string InvisibleColumns { get; set; }

    /// <summary>
    /// Splits on commas without trimming: "A,B" yields A and B, but "A, B" yields A and " B"; null
    /// or empty yields an empty list.
    /// </summary>
    public IEnumerable<string> InvisibleColumnList => string.IsNullOrEmpty(this.InvisibleColumns) ? new List<string>() : this.InvisibleColumns.Split(',');

    [XmlElement("IdGenerator")]
    public IdGeneratorProperties IdGenerator { get; set; }

    [XmlElement("CustomCommand")]
    public StatistikCustomCommand CustomCommand { get; set; }

    /// <summary>
    /// Has no XML attribute, so XmlSerializer reads and writes it as a StatusEntries element by
    /// default.
    /// </summary>
    public List<StatusEntry> StatusEntries { get; set; }

    public override string ToString()
    {
        // DisplayName is returned unless it is null or empty, in which case Name is returned.
        return string.IsNullOrEmpty(this.DisplayName) ? this.Name : this.DisplayName;
    }
}
