/*
 * Names file and folder actions; without explicit values, members count from 0 in declaration
 * order.
 */
namespace Dralelin.Modules.ServerDatenZugriff
{
    public enum DatenZugriffAction
    {
        DownloadFolder,
        CreateFolder,
        DeleteFolder,
        MoveFiles,
        DeleteFiles,
        MoveFilesToRecycleBin,
        UndoFiles,
        UploadFile,
        DownloadFiles,
        DownloadFile
    }
}
