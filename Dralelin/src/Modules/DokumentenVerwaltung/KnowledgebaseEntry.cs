/*
 * Holds one knowledge base entry: name, tags, categories, Linien, Abteilung, active flag, creation
 * time, validity window, and an attached PDF with its name, size and MD5.
 */
using Dralelin.Infrastructure.Database;
using Dralelin.Modules.AccessControl;
using Briraria;

namespace Dralelin.Modules.DokumentenVerwaltung;

/// <summary>Eintrag in der Wissensdatenbank.</summary>
public sealed class KnowledgebaseEntry : DbEntity, ICloner<KnowledgebaseEntry>
{
    public int Id { get; set; }

    public string Name { get; set; }

    public List<KnowledgebaseTag> Tags { get; set; }


    public List<KnowledgebaseKategorie> Categories { get; set; }


    public bool Active { get; set; }

    public List<string> Linien { get; set; }


    public Abteilung Abteilung { get; set; }

    public DateTime Created { get; set; }

    public DateTime? ValidFrom { get; set; }

    public DateTime? ValidTo { get; set; }

    public byte[] PdfData { get; set; }

    public string PdfName { get; set; }


    public long? PdfFileSize { get; set; }


    public string MD5 { get; set; }


    /// <summary>
    /// Starts with empty lists and Active set to true, so a new entry can take tags, categories and
    /// Linien without null checks and stays active until changed.
    /// </summary>
    public KnowledgebaseEntry()
    {
        Tags = new List<KnowledgebaseTag>();
        Categories = new List<KnowledgebaseKategorie>();
        Active = true;
        Linien = new List<string>();
    }

    /// <summary>
    /// Gives the copy its own lists and RV array, but the tags, categories and Abteilung inside are
    /// the same objects as in the source.
    /// </summary>
    public KnowledgebaseEntry DeepClone() => new()
    {
        Id = Id, Name = Name, Tags = Tags.ToList(), Categories = Categories.ToList(), 
        Active = Active, Linien = Linien.ToList(), Abteilung = Abteilung, Created = Created,
        ValidFrom = ValidFrom, ValidTo = ValidTo, RV = RV.ToArray(), DbOperation = DbOperation,
        PdfName = PdfName, PdfFileSize = PdfFileSize, MD5 = MD5
    };
}
