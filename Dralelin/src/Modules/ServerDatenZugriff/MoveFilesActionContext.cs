/*
 * Pairs an array of FileView entries with one FolderPath string.
 */
namespace Dralelin.Modules.ServerDatenZugriff;

public sealed class MoveFilesActionContext
{
    public FileView[] Files { get; set; }
    public string FolderPath { get; set; }
}
