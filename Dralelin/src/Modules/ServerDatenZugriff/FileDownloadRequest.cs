/*
 * Carries a single FullFilePath string.
 */
namespace Dralelin.Modules.ServerDatenZugriff;

public class FileDownloadRequest
{
    public string FullFilePath { get; set; }
}
