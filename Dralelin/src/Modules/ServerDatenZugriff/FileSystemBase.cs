/*
 * Models a file system listing as an XML-serializable tree: drives and directories hold Children
 * lists of BaseFileView, and FileSystemBase holds the top-level BaseFolders. The XmlInclude
 * attributes let XmlSerializer read and write the derived types in lists declared as BaseFileView.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.ServerDatenZugriff;
public abstract class BaseFileView
{
    public string FullPath { get; set; }
    public string Name { get; set; }
    public DateTime CreationDate { get; set; }
}

[Serializable]
[XmlInclude(typeof(DriveView)), XmlInclude(typeof(DirectoryView)), XmlInclude(typeof(FileView))]
public sealed class DirectoryView : BaseFileView
{
    public bool IsReady { get; set; }

    public List<BaseFileView> Children { get; set; }

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor; this one leaves Children null,
    /// unlike the other constructor.
    /// </summary>
    public DirectoryView()
    {
    }

    public DirectoryView(string fullPath, string name)
    {
        FullPath = fullPath;
        Name = name;
        Children = [];
    }
}

[Serializable]
[XmlInclude(typeof(DriveView)), XmlInclude(typeof(DirectoryView)), XmlInclude(typeof(FileView))]
public sealed class DriveView : BaseFileView
{
    public bool IsReady { get; set; }

    public List<BaseFileView> Children { get; set; }

    public DriveView()
    {
    }

    /// <summary>
    /// Sets only Name and IsReady; FullPath and CreationDate keep their defaults, and Children
    /// starts empty.
    /// </summary>
    public DriveView(string name, bool isReady)
    {
        Name = name;
        IsReady = isReady;
        Children = [];
    }
}

[Serializable]
[XmlInclude(typeof(DriveView)), XmlInclude(typeof(DirectoryView)), XmlInclude(typeof(FileView))]
public class FileSystemBase : BaseFileView
{
    public List<BaseFileView> BaseFolders { get; set; }

    public FileSystemBase()
    {
    }

    public FileSystemBase(List<BaseFileView> baseFolders)
    {
        BaseFolders = baseFolders;
    }
}
