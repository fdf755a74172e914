/*
 * Maps a FileType to the lower-case, dot-prefixed extension used for that type. Only Pdf,
 * WordDokument, Html, HtmlTemplate and Xml have a mapping, and both HTML kinds give ".html". Any
 * other type throws an ArgumentException that names the type.
 */
using System;

namespace Dralelin.Modules.DokumentenArchiv;

public static class FileExtensions
{
    public const string Pdf = ".pdf";
    public const string Docx = ".docx";
    public const string Doc = ".doc";
    public const string Png = ".png";
    public const string Html = ".html";
    public const string Xml = ".xml";

    public static string ToFileExtension(this FileType fileType)
    {
        return fileType switch
        {
            FileType.Pdf => Pdf,
            FileType.WordDokument => Docx,
            FileType.Html or FileType.HtmlTemplate => Html,
            FileType.Xml => Xml,
            _ => throw new ArgumentException($"Der Dateityp {fileType} wird nicht unterstützt.", nameof(fileType))
        };
    }
}
