namespace Dralelin.Modules.DokumentenVerwaltung;

/// <summary>File Meta-Daten.</summary>
public sealed class FileMetaData
{

    /// <summary>ID.</summary>
    public int Id { get; set; }


    /// <summary>Name.</summary>
    public string Name { get; set; }


    /// <summary>Dateigröße.</summary>
    public long FileSize { get; set; }


    /// <summary>MD5-Hash.</summary>
    public string MD5 { get; set; }
}
