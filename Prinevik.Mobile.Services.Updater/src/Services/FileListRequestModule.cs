/*
 * Fetches a file list from the server over the inherited RPC client and turns its entries into
 * ImportFileInfo objects. GetFileList calls RequestFileList and maps each entry through
 * GetImportFileInfoFromFileListEntry, keeping their order. RequestFileList returns null on most
 * failures, and GetFileList passes that null on.
 */
using Dralelin.Communication;
using Dralelin.Modules.FileListRequest;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.DralelinConnection;
using Prinevik.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services.Updater.Services;

public sealed class FileListRequestModule : UpdaterRpcModule
{
    public FileListRequestModule(
        IDralelinRpcClient dralelinRpcClient,
        string appName,
        string appVersion,
        ISystemInfo systemInfo,
        IDataProvider dataProvider,
        IAppConfig appConfig)
        : base(dralelinRpcClient, appName, appVersion, systemInfo, dataProvider, appConfig) { }

    private static readonly ILog Log = LogManager.GetLog(typeof(FileListRequestModule));

    public async Task<IList<ImportFileInfo>> GetFileList()
    {
        // The empty property pattern also matches null, so a failed request ends here.
        if (await RequestFileList() is not { } fileList)
            return null;

        var infoList = new List<ImportFileInfo>();
        foreach (var entry in fileList.Entries)
            infoList.Add(GetImportFileInfoFromFileListEntry(entry));

        return infoList;
    }

    /// <summary>
    /// Requests the file list
    /// </summary>
    /// <returns>The file list</returns>
    public async Task<FileList> RequestFileList()
    {
        try
        {
            var headers = await GetBaseHeaders();

            // Client.Get is synchronous, so Task.Run moves the call onto a thread-pool thread.
            return await Task.Run(() => Client.Get<FileList>(DralelinModule.FileListRequest, "GetFileList", headers));
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Abrufen der FileListe", ex);

            // innere Exception auf Dralelin.Communication.ServiceErrorException prüfen
            if (ex.InnerException is ServiceErrorException error && !error.Message.IsNullOrEmpty())
                throw new Exception(ex.InnerException.Message);

            // Other errors, including a failure in GetBaseHeaders, only get logged and become a
            // null result.
            return null;
        }
    }

    public static ImportFileInfo GetImportFileInfoFromFileListEntry(FileListEntry entry)
    {
        // The invariant culture keeps the size text independent of the device's locale, and every
        // entry gets the fixed extension ".txt".
        return new ImportFileInfo(entry.FileName, entry.Md5,
            entry.Size.ToString(CultureInfo.InvariantCulture), entry.Request, ".txt",
            entry.FileVersion);
    }
}
