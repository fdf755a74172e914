/*
 * Upload payload of file name, folder, a Stream, a timeout value and raw Data bytes; ToString
 * returns only FileName.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.ServerDatenZugriff;

public sealed class UploadFile
{
    /// <summary>
    /// XmlSerializer writes this as an attribute of the element, not as a child element.
    /// </summary>
    [XmlAttribute]
    public string FileName { get; set; }
    public string FolderName { get; set; }
    public Stream Stream { get; set; }
    public int CustomTimout { get; set; }
    public byte[] Data { get; set; }

    public UploadFile()
    {
    }

    public UploadFile(string fileName, byte[] data)
    {
        FileName = fileName;
        Data = data;
    }

    public override string ToString()
    {
        return FileName;
    }
}
