/*
 * Summarizes one document as a list row sent over MessagePack: its identity, module, creation date
 * and description, arrays of file types, sources and template kinds, keywords already joined into
 * one string, the handler's name, and the print, mail and data flags.
 */
using System.Xml.Serialization;
using Dralelin.Communication;
using Dralelin.Modules.Druck;
using Briraria;
using MessagePack;

namespace Dralelin.Modules.DokumentenArchiv;

[MessagePackObject]
public sealed class DokumentOverview
{
    [Key(0)]
    public int MandantId { get; set; }

    [Key(1)]
    public int DokumentId { get; set; }

    [Key(2)]
    public DralelinModule Module { get; set; }

    [Key(3)]
    public DateTime AnlageDatum { get; set; }

    [Key(4)]
    public string Beschreibung { get; set; }

    [Key(5)]
    public FileType[] FileTypes { get; set; }

    [Key(6)]
    public FileSource[] FileSources { get; set; }

    [Key(7)]
    public DruckTemplateArt[] TemplateArten { get; set; }

    [Key(8)]
    public string KeyWords { get; set; }

    [Key(9)]
    public string SachbearbeiterName { get; set; }

    [Key(10)]
    public bool DruckOffen { get; set; }

    [Key(11)]
    public bool MailVersandOffen { get; set; }

    [Key(12)]
    public bool HasFileData { get; set; }

    [Key(13)]
    public bool HasMetaData { get; set; }

    [Key(14)]
    public DruckTemplateArt? MetaTemplateArt { get; set; }

    [IgnoreMember]
    [XmlIgnore]
    public string TemplateArtenText => string.Join(", ", TemplateArten.Select(ta => Enum<DruckTemplateArt>.GetLongText(ta)));

    [IgnoreMember]
    [XmlIgnore]
    public DokumentKey DokumentKey => new(MandantId, DokumentId); 
}
