/*
 * Holds one archived document of a Mandant: creation date, module, handler, description, keywords,
 * a read-only flag and its DokumentFile entries, serialized with MessagePack. KeyWordsJoined shows
 * the keyword array as one editable string. GetNewUnusedFileName asks HasFile for numbered names
 * until one is free, and Copy duplicates the record for editing.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Dralelin.Communication;
using Dralelin.Infrastructure.Database;
using Dralelin.Modules.Druck;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.DokumentenArchiv;

/// <summary>
/// The Key numbers fix each property's slot in the MessagePack payload; changing them makes
/// previously serialized data read into the wrong members.
/// </summary>
[MessagePackObject]
public sealed class Dokument : DbEntity
{
    /// <summary>Mandanten-Id</summary>
    [Key(100)]
    public int MandantId { get; set; }

    /// <summary>Eindeutiger Schlüssel</summary>
    [Key(101)]
    public int Id { get; set; }

    /// <summary>
    /// Built new on each read from MandantId and Id and left out of serialization, so it always
    /// reflects those two properties.
    /// </summary>
    [IgnoreMember]
    public DokumentKey Key => new(MandantId, Id);

    /// <summary>Anlagedatum</summary>
    [Key(103)]
    public DateTime AnlageDatum { get; set; }

    [Key(104)]
    public DralelinModule Module { get; set; }

    /// <summary>Sachbearbeiter</summary>
    [LocalizedRequired]
    [Key(105)]
    [LocalizedStringLength(50)]
    public string? SachbearbeiterAccountName { get; set; }

    /// <summary>Beschreibung</summary>
    [LocalizedRequired]
    [Key(106)]
    [LocalizedStringLength(120)]
    public string? Beschreibung { get; set; }


    /// <summary>Schlüsselwörter</summary>
    [Key(107)]
    public string[]? KeyWords { get; set; }

    /// <summary>Schlüsselwörter als String</summary>
    [Display(Name = "Schlüsselwörter")]
    [LocalizedStringLength(100)]
    [XmlIgnore]
    [IgnoreMember]
    public string? KeyWordsJoined
    {
        // A null array reads as an empty string, so editors never receive null.
        get => KeyWords == null ? string.Empty : string.Join(", ", KeyWords);
        // Splits only on the exact two-character separator, so "a,b" stays one keyword, while "a,
        // , b" yields ["a", "b"] because empty pieces are dropped; null becomes an empty array.
        set => KeyWords = (value ?? string.Empty).Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
    }

    [Key(108)]
    public bool ReadOnly { get; set; }

    [LocalizedRequired]
    [Display(Name = "Dateien")]
    [Key(109)]
    public DokumentFile[]? Files { get; set; }

    /// <summary>
    /// Counts up from 1 and appends _n to the type's long text until HasFile finds no match, e.g.
    /// with base B and files B_1 and b_2 present it returns B_3.
    /// </summary>
    public string GetNewUnusedFileName(FileType fileType)
    {
        var baseFileName = EnumCodeLongTextAttribute.GetLongText(fileType);
        var fileCounter = 0;
        string newFileName;
        do
        {
            fileCounter++;
            newFileName = baseFileName + "_" + fileCounter;
        }
        while (HasFile(newFileName));

        return newFileName;
    }

    /// <summary>
    /// A copy with its own Files, KeyWords and RV arrays; the files in Files are the same objects.
    /// </summary>
    public Dokument Copy() => new()
        {
            MandantId = MandantId, Id = Id, AnlageDatum = AnlageDatum, Module = Module,
            SachbearbeiterAccountName = SachbearbeiterAccountName, Beschreibung = Beschreibung,
            KeyWords = KeyWords?.ToArray(), ReadOnly = ReadOnly, Files = Files?.ToArray(),
            RV = RV?.ToArray(), DbOperation = DbOperation
        };

    /// <summary>
    /// Compares against FileName, without the extension, and ignores case; with no Files array
    /// every name counts as free.
    /// </summary>
    public bool HasFile(string fileName) =>
        Files != null && Files.Any(f => string.Equals(f.FileName, fileName, StringComparison.OrdinalIgnoreCase));
}
