/*
 * Describes one stored file of an archived document: its identity (MandantId, Id, Revision),
 * validity range, naming, file type, pending print and mail flags, optional content in Data, and
 * FileDataLocation naming where the content is kept. New instances come from the CreateNew
 * factories, which all set the required FileDataLocation and default it to the database. Clone,
 * Copy and DeepClone duplicate an instance with different sets of fields. Equals, GetHashCode and
 * the operators give value equality with Data compared by content, and GetImageSourceForImgTag
 * turns image bytes into a data URI.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Dralelin.Infrastructure.Database;
using Dralelin.Modules.Druck;
using Briraria;
using Briraria.Diagnostics;
using Briraria.Domain.Annotations;
using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.DokumentenArchiv;

[MessagePackObject]
public sealed class DokumentFile : DbEntity, IEquatable<DokumentFile>, ICloner<DokumentFile>
{
    /// <summary>
    /// Used by every factory when no location is given, so new files keep their content in the
    /// database unless the caller picks another location.
    /// </summary>
    private const FileDataLocation DefaultFileDataLocation = FileDataLocation.Datenbank;

    /// <summary>Der unbeschränkte Gültigkeitszeitraum liegt zwischen 1.1.1755 und 1.1.9999. (Kann nicht geändert werden)</summary>
    public static DateTimeRange UnlimitedGueltigkeitsZeitraum => new(new DateTime(1755, 1, 1), new DateTime(9999, 1, 1));

    /// <summary>Mandanten-Id</summary>
    [Key(100)]
    public int MandantId { get; set; }

    /// <summary>Eindeutiger Schlüssel</summary>
    [Key(101)]
    public int? Id { get; set; }

    /// <summary>Datei-Revision</summary>
    [Key(102)]
    public int Revision { get; set; }

    /// <summary>
    /// A file without an Id yet gets -1 in its key, so all unsaved files share that key part for
    /// their Mandant and revision.
    /// </summary>
    [IgnoreMember]
    public FileKey FileKey => new(MandantId, Id ?? -1, Revision);

    /// <summary>Gültigkeitszeitraum</summary>
    [Key(103)]
    public OpenDateTimeRange GueltigkeitsZeitraum { get; set; }

    /// <summary>
    /// Computed from GueltigkeitsZeitraum on every read and written into the MessagePack payload
    /// next to the range itself.
    /// </summary>
    [Key(105)]
    public string GueltigkeitsZeitraumText => GueltigkeitsZeitraum.ToShortDateString();

    [Key(106)]
    public int DokumentId { get; set; }

    /// <summary>Beschreibung</summary>
    [Key(107)]
    public string? Beschreibung { get; set; }

    /// <summary>Tatsächlicher Anlagezeitpunkt</summary>
    [Key(108)]
    public DateTime AnlageDatum { get; set; }

    /// <summary>Dateiquelle</summary>
    [Key(109)]
    public FileSource Source { get; set; }

    /// <summary>Dateiname</summary>
    [LocalizedRequired]
    [Display(Name = "Dateiname")]
    [LocalizedStringLength(200)]
    [Key(110)]
    public string? FileName { get; set; }

    /// <summary>Dateiendung</summary>
    [LocalizedStringLength(12)]
    [Key(111)]
    public string? Extension { get; set; }
    
    /// <summary>
    /// Concatenates without a separator, so Extension carries its own dot: "Rechnung" and ".pdf"
    /// give "Rechnung.pdf"; a null part contributes nothing.
    /// </summary>
    [XmlIgnore]
    [Key(112)] 
    public string FullFileName => $"{FileName}{Extension}";

    /// <summary>Dateityp-Kennung</summary>
    [Key(113)]
    public FileType FileType { get; set; }

    /// <summary>Dateiinhalt, nur für Dateisystem FileDataLocation.Datenbank relevant</summary>
    [Key(114)]
    public byte[]? Data { get; set; }

    [Key(115)]
    public DruckTemplateArt? TemplateArt { get; set; }

    /// <summary>Noch Ausdruck offen?</summary>
    [Key(116)]
    public bool DruckOffen { get; set; }

    /// <summary>Noch Mailversand offen?</summary>
    [Key(117)]
    public bool MailVersandOffen { get; set; }

    /// <summary>Barcode zur Identifikation</summary>
    [LocalizedStringLength(40)]
    [Key(118)]
    public string? Barcode { get; set; }

    [Key(119)]
    public string? Betreff { get; set; }

    /// <summary>
    /// Required, so every object initializer, including the factories here, must set it or the code
    /// does not compile.
    /// </summary>
    [Key(120)]
    public required FileDataLocation FileDataLocation { get; set; }

    public DokumentFile()
    {
    }

    /// <summary>
    /// Creates an otherwise empty file that only satisfies the required location.
    /// </summary>
    public static DokumentFile DefaultCreateNew(FileDataLocation fileDataLocation = DefaultFileDataLocation) =>
        new()
        {
            FileDataLocation = fileDataLocation
        };

    public static DokumentFile CreateNew(int mandantId, MergedDokument mergedDokument, string fileExtension,
        FileType fileType, FileSource fileSource, string? fileName = null,
        FileDataLocation fileDataLocation = DefaultFileDataLocation)
    {
        Assert.NotNull(mergedDokument, nameof(mergedDokument));
        // Uses the merged document's own name when fileName is null, and takes subject, exported
        // bytes and template kind from it.
        return CreateNew(mandantId, fileName ?? mergedDokument.FileNameWithoutExtension, fileExtension, fileType,
            fileSource, mergedDokument.Betreff, mergedDokument.ExportData, mergedDokument.TemplateArt, fileDataLocation);
    }

    public static DokumentFile CreateNew(int mandantId, string fileNameWithoutExtension, string fileExtension,
        FileType fileType, FileSource fileSource, string? betreff = null, byte[]? data = null,
        DruckTemplateArt? templateArt = null, FileDataLocation fileDataLocation = DefaultFileDataLocation)
    {
        Assert.NotNull(fileNameWithoutExtension, nameof(fileNameWithoutExtension));
        Assert.NotNull(fileExtension, nameof(fileExtension));
        // Marks the file for insert, stamps the local current time, lower-cases the extension
        // (".PDF" becomes ".pdf") and makes the file valid over the whole unlimited range.
        return new DokumentFile
        {
            MandantId = mandantId, FileName = fileNameWithoutExtension, Extension = fileExtension.ToLowerInvariant(), Source = fileSource,
            FileType = fileType, AnlageDatum = DateTime.Now, GueltigkeitsZeitraum = (OpenDateTimeRange)UnlimitedGueltigkeitsZeitraum,
            Data = data, TemplateArt = templateArt, Betreff = betreff, DbOperation = DmlAction.Insert, FileDataLocation = fileDataLocation
        };
    }

    /// <summary>Create a new <see cref="DokumentFile"/>.</summary>
    /// <remarks>Benennt die Parameter. Füllt nicht angegebene Properties mit Defaultwerten (nicht C#-Default).</remarks>
    public static DokumentFile CreateNew(int mandantId = 0,
        string? fileName = null,
        string? extension = null,
        string? beschreibung = null,
        DateTime anlageDatum = default,
        OpenDateTimeRange gueltigkeitsZeitraum = default,
        FileType fileType = FileType.None,
        FileSource fileSource = FileSource.None,
        string? betreff = null,
        byte[]? data = null,
        int revision = 0,
        int dokumentId = 0,
        int id = 0,
        string? barcode = null,
        byte[]? rv = null,
        bool druckOffen = false,
        bool mailVersandOffen = false,
        DruckTemplateArt? templateArt = null,
        DmlAction dbOperation = DmlAction.None,
        FileDataLocation fileDataLocation = DefaultFileDataLocation) =>
        new()
        {
            MandantId = mandantId,
            FileName = fileName,
            Extension = extension,
            Beschreibung = beschreibung,
            AnlageDatum = anlageDatum,
            GueltigkeitsZeitraum = gueltigkeitsZeitraum,
            FileType = fileType,
            Source = fileSource,
            Betreff = betreff,
            Data = data,
            Revision = revision,
            DokumentId = dokumentId,
            Id = id,
            Barcode = barcode,
            RV = rv,
            DruckOffen = druckOffen,
            MailVersandOffen = mailVersandOffen,
            TemplateArt = templateArt,
            DbOperation = dbOperation,
            FileDataLocation = fileDataLocation
        };

    /// <summary>
    /// Copies content and descriptive fields but not Id, Revision, DokumentId or DbOperation, which
    /// keep their initial values; Data and RV are the same arrays as in the source.
    /// </summary>
    public DokumentFile Clone() => new()
        {
            MandantId = MandantId, GueltigkeitsZeitraum = GueltigkeitsZeitraum, AnlageDatum = AnlageDatum, Source = Source, 
            FileName = FileName, Extension = Extension, FileType = FileType, Data = Data, Barcode = Barcode, Beschreibung = Beschreibung,
            DruckOffen = DruckOffen, Betreff = Betreff, MailVersandOffen = MailVersandOffen, RV = RV, FileDataLocation = FileDataLocation
        };

    /// <summary>
    /// Copies the same fields as Clone and can place the copy's content in another
    /// FileDataLocation; null keeps the current one.
    /// </summary>
    public DokumentFile Copy(FileDataLocation? fileDataLocation = null) => new()
        {
            MandantId = MandantId, GueltigkeitsZeitraum = GueltigkeitsZeitraum, AnlageDatum = AnlageDatum, Source = Source,
            FileName = FileName, Extension = Extension, FileType = FileType, Data = Data, Barcode = Barcode,
            Beschreibung = Beschreibung, DruckOffen = DruckOffen, Betreff = Betreff, MailVersandOffen = MailVersandOffen,
            RV = RV, FileDataLocation = fileDataLocation ?? FileDataLocation
        };

    public static FileType GetFileTypeByExtension(string extension)
    {
        Assert.NotNull(extension, nameof(extension));
        // Matching ignores case but needs the leading dot: ".Png" gives Bild, while "pdf" without
        // a dot falls through to Sonstiges.
        return extension.ToUpperInvariant() switch
        {
            ".JPG" or ".BMP" or ".PNG" => FileType.Bild,
            ".PDF" => FileType.Pdf,
            ".DOCX" => FileType.WordDokument,
            ".TXT" => FileType.Text,
            ".CSV" => FileType.Csv,
            ".HTM" or ".HTML" => FileType.Html,
            ".MSG" => FileType.Email,
            _ => FileType.Sonstiges
        };
    }

    /// <summary>
    /// Accepts only DokumentFile instances and delegates to the typed overload.
    /// </summary>
    public override bool Equals(object? obj) => obj is DokumentFile && Equals(obj as DokumentFile);

    public bool Equals(DokumentFile? other)
    {
        // Data is compared by content: two null arrays are equal, a null and a non-null array are
        // not, and two arrays match only with the same bytes in the same order.
        var dataEquals = Data != null ? other?.Data != null && Data.SequenceEqual(other.Data) : Data == null && other?.Data == null;
        // Besides RV, DruckOffen, MailVersandOffen and TemplateArt take no part in equality, so
        // files that differ only in those fields are equal; DbOperation does count.
        return other != null && DbOperation == other.DbOperation && MandantId == other.MandantId && Id == other.Id &&
               Revision == other.Revision && GueltigkeitsZeitraum.Equals(other.GueltigkeitsZeitraum) &&
               DokumentId == other.DokumentId && Beschreibung == other.Beschreibung && Betreff == other.Betreff && AnlageDatum == other.AnlageDatum &&
               Source == other.Source && FileName == other.FileName && Extension == other.Extension && FullFileName == other.FullFileName && 
               FileType == other.FileType && dataEquals && Barcode == other.Barcode && FileDataLocation ==  other.FileDataLocation;
    }

    /// <summary>
    /// RV is not compared in Equals and is therefore not hashed. Data is hashed by content, matching
    /// Equals.
    /// </summary>
    public override int GetHashCode()
    {
        // Overflow in the multiply-and-add chain wraps instead of throwing.
        unchecked
        {
            var hashCode = 1845024932;
            hashCode = hashCode * -1521134295 + DbOperation.GetHashCode();
            hashCode = hashCode * -1521134295 + MandantId.GetHashCode();
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + Revision.GetHashCode();
            // FileKey, and later GueltigkeitsZeitraumText and FullFileName, are derived from
            // fields that Equals already compares.
            hashCode = hashCode * -1521134295 + EqualityComparer<FileKey>.Default.GetHashCode(FileKey);
            hashCode = hashCode * -1521134295 + GueltigkeitsZeitraum.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(GueltigkeitsZeitraumText);
            hashCode = hashCode * -1521134295 + DokumentId.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Beschreibung);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Betreff);
            hashCode = hashCode * -1521134295 + AnlageDatum.GetHashCode();
            hashCode = hashCode * -1521134295 + Source.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(FileName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Extension);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(FullFileName);
            hashCode = hashCode * -1521134295 + FileType.GetHashCode();
            // Hashes the bytes structurally, matching the content comparison in Equals rather than
            // array identity.
            hashCode = hashCode * -1521134295 + StructuralComparisons.StructuralEqualityComparer.GetHashCode(Data);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Barcode);
            hashCode = hashCode * -1521134295 + FileDataLocation.GetHashCode();
            return hashCode;
        }
    }

    /// <summary>
    /// Unlike Clone and Copy, keeps Id, Revision, DokumentId and DbOperation, and gives Data and RV
    /// new arrays, so changing the copy's bytes leaves the source untouched.
    /// </summary>
    public DokumentFile DeepClone() => new()
    {
        AnlageDatum = AnlageDatum, Barcode = Barcode, Beschreibung = Beschreibung, Betreff = Betreff, Data = Data?.ToArray(),
        DbOperation = DbOperation, DokumentId = DokumentId, Extension = Extension, FileName = FileName, FileType = FileType,
        GueltigkeitsZeitraum = GueltigkeitsZeitraum, Id = Id, MandantId = MandantId, Revision = Revision, RV = RV.ToArray(),
        Source = Source, FileDataLocation = FileDataLocation
    };

    /// <summary>
    /// EqualityComparer.Default handles nulls (both null gives true, one null gives false) before
    /// calling Equals, so the operator never calls itself.
    /// </summary>
    public static bool operator ==(DokumentFile? left, DokumentFile? right) => EqualityComparer<DokumentFile>.Default.Equals(left, right);

    public static bool operator !=(DokumentFile? left, DokumentFile? right) => !(left == right);

    public string GetImageSourceForImgTag()
    {
        // Only Bild files produce an image source; every other type returns an empty string.
        if (FileType != FileType.Bild)
        {
            return string.Empty;
        } 

        var imgTyp = string.Empty;
        // Lower-cases the extension of FullFileName: .png maps to png, .jpg and .jpeg to jpeg, and
        // anything else leaves the type part empty.
        switch (Path.GetExtension(FullFileName).ToLower())
        {
            case ".png":
                imgTyp = "png";
                break;

            case ".jpg":
            case ".jpeg":
                imgTyp = "jpeg";
                break;
        }

        // Builds a data URI for an img tag, e.g. a PNG gives "data:image/png;base64," followed by
        // the Base64 of Data.
        return $"data:image/{imgTyp};base64,{Convert.ToBase64String(Data!)}";
    }

}
