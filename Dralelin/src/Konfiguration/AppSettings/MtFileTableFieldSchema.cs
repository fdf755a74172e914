using System;
using System.Xml.Serialization;

namespace Dralelin.Konfiguration.AppSettings;

/// <summary>
/// Ein MtFileTableSchemaField beschreibt eine Datenbank Spalte mit name und datentype.
/// </summary>
[Serializable]
[XmlRoot("DbFileTableField")]
public sealed class MtFileTableFieldSchema
{
    /// <summary>
    /// A MaxLength of -1 marks that no maximum length is set; 0 would forbid every value.
    /// </summary>
    public MtFileTableFieldSchema()
    {
        Name = string.Empty;
        DestinationName = string.Empty;
        DataType = string.Empty;
        Dlen = 0;
        DecimalCount = 0;
        Default = string.Empty;

        MaxLength = -1;
    }

    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>
    /// The attribute name "Dname" is mapped onto DestinationName.
    /// </summary>
    [XmlAttribute("Dname")]
    public string DestinationName { get; set; }

    [XmlAttribute("Type")]
    public string DataType { get; set; }

    [XmlAttribute]
    public int Dlen { get; set; }

    /// <summary>
    /// In XML this is written as "Decimal", the number of decimal places.
    /// </summary>
    [XmlAttribute("Decimal")]
    public int DecimalCount { get; set; }

    [XmlAttribute]
    public string Dformat { get; set; }

    [XmlAttribute]
    public string Default { get; set; }

    /// <summary>
    /// Without the attribute this is 0, which counts as a valid column index.
    /// </summary>
    [XmlAttribute]
    public int CsvColumn { get; set; }

    [XmlAttribute]
    public bool Mussfeld { get; set; }

    [XmlAttribute]
    public string GetValueFunction { get; set; }

    /// <summary>
    /// Parser Method like StringParserCollection.ParseString(value,type,len,dec)
    /// </summary>
    /// <value>
    /// The parsed value.
    /// </value>
    [XmlAttribute]
    public string ParsedValue { get; set; }

    /// <summary>
    /// Maximale Länge der Werte dieses Feldes.
    /// </summary>
    /// <value>
    /// The length of the max.
    /// </value>
    [XmlAttribute]
    public int MaxLength { get; set; }

    /// <summary>
    /// Returns the target column name, which can be empty.
    /// </summary>
    public override string ToString()
    {
        return DestinationName;
    }
}
