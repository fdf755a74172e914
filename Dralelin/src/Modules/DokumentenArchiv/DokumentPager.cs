/*
 * Holds paging parameters for document lists (page index, rows per page and a template kind to
 * filter by), serialized with MessagePack alongside the inherited fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Dralelin.Modules.Druck;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.DokumentenArchiv;

[MessagePackObject]
public sealed class DokumentPager : StringCodeLongTextEntity
{
    [Key(0)] 
    public int PageIndex { get; set; }
    
    [Key(1)] 
    public int RecordsOnPage { get; set; }

    [Key(2)]
    public DruckTemplateArt FilterTemplateArt { get; set; }
}
