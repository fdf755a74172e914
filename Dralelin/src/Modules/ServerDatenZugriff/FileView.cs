/*
 * Leaf of the file view tree with a size and an extension; the path-and-name constructor leaves
 * them at 0 and null.
 */
namespace Dralelin.Modules.ServerDatenZugriff;

[Serializable]
public sealed class FileView : BaseFileView
{
    public long Size { get; set; }
    public string Extension { get; set; }

    public FileView()
    {
    }

    public FileView(string fullPath, string name)
    {
        FullPath = fullPath;
        Name = name;
    }
}
