/*
 * Models a document's metadata as a header with ids, version, template kind and creation time,
 * plus a list of key-value variables that each point back to their header. Version starts at 1 on
 * both types, and VariablenWerte stays null unless a list is given.
 */
using Dralelin.Modules.Druck;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.DokumentenArchiv
{
  public sealed class DokumentMetaData
  {
    public DokumentMetaData()
    {
    }

    public DokumentMetaData(List<DokumentMetaDataVariable> keyValues)
    {
      // Stores the list itself, so later changes to the caller's list show here.
      this.VariablenWerte = keyValues;
    }

    public int? Id { get; set; }
    public int Version { get; set; } = 1;
    public int DokumentId { get; set; }
    public int? MandantId { get; set; }
    public DruckTemplateArt TemplateArt { get; set; }
    public DateTime? ErstellungsZeit { get; set; }
    public List<DokumentMetaDataVariable> VariablenWerte { get; set; }
  }

  public sealed class DokumentMetaDataVariable
  {
    public int MetaDataId { get; set; }
    public int Version { get; set; } = 1;
    public int DokumentId { get; set; }
    public int? MandantId { get; set; }
    /// <summary>
    /// Key and Value can only be set while the object is made, through the constructor or an
    /// initializer, as the XML serializer does.
    /// </summary>
    public string Key { get; init; }
    public string Value { get; init; }
    public string Type { get; set; }
    /// <summary>
    /// Keeps the back-reference out of XML, so a header and its variables don't serialize each
    /// other in a loop.
    /// </summary>
    [XmlIgnore]
    public DokumentMetaData DokumentMetaData { get; set; }

    public DokumentMetaDataVariable()
    {
    }

    public DokumentMetaDataVariable(string key, string value, string type)
    {
      this.Key = key;
      this.Value = value;
      this.Type = type;
    }
  }
}
