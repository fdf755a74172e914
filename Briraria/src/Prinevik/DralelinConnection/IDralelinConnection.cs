/*
 * Declares a connection that lists files and fetches them as IDralelinFileInfo. It can also send
 * files, CSV lines, streams and requests with header parameters, and it reports progress and
 * errors through IProgressNotifier. Each Send method returns a bool. The connection also exposes
 * Wifi state, plus a password-change flag with an event.
 */
namespace Prinevik.DralelinConnection;

public interface IDralelinConnection : IProgressNotifier
{
    event EventHandler PasswordSuccessfullyChanged;

    IList<ImportFileInfo> GetFileList();
    IDralelinFileInfo GetFile(ImportFileInfo updateFileInfo);

    IDralelinFileInfo GetFile(ImportFileInfo updateFileInfo, string moduleAndMethodString, string folderPath);

    ImportFileInfo CreateImportFileInfo(string name, string extension, string dralelinMD5, string fileVersion,
        string dralelinSize, string request);

    bool SendFile(ExportFileInfo fileInfo, FileProgressChangedEventArgs progressInfo);
    bool SendCsv(string dralelinIdentifier, IEnumerable<string> csvLines, string displayFileName);
    bool SendCsv(string dralelinIdentifier, IEnumerable<string> csvLines, FileProgressChangedEventArgs progressInfo);
    bool SendStream(string dralelinIdentifier, Stream stream, FileProgressChangedEventArgs progressInfo);
    bool SendRequest(string dralelinIdentifier, FileProgressChangedEventArgs progressInfo, IDictionary<string, string> headerParameters);
    bool IsConnectedWifi();
    bool PasswordChangeRequired { get; set; }
}
