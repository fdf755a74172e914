/*
 * Runs one update cycle for the app's data files. It fetches a file list over an RPC client,
 * decides which files need replacing, downloads each one with retries and swaps it into place
 * while keeping a .bak copy, then unpacks every selected archive into the data folder.
 * StartUpdaterWithAccount is the entry point, and it calls the list, selection, download and unzip
 * steps in that order. Status text and progress go through change-only property setters that raise
 * UpdateInfoChanged with a snapshot. This object also serves as the IFileProgress sink for
 * downloads and extraction. The RPC client is created lazily by RegisterRest and is then shared by
 * the list and download modules.
 */
using Dralelin.Communication;
using Dralelin.DataTransferObjects;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Prinevik.DralelinConnection;
using Prinevik.Helpers;
using Prinevik.Mobile.CustomControls.CustomUpdaterPopup;
using Prinevik.Mobile.Services.Interfaces;
using Prinevik.Mobile.Services.Rpc;
using Prinevik.Mobile.Services.Updater.Services.Communication;
using Prinevik.Models;
using Prinevik.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services.Updater.Services
{
    public class MobileUpdater : IMobileUpdater, IFileProgress
    {
        /// <summary>
        /// Both directory fields start as the app data directory, but the constructor overwrites
        /// both with paths.DataFolder, so after construction they name the same folder.
        /// </summary>
        private readonly string updateDir = FileSystem.Current.AppDataDirectory;
        private readonly string upgradeDir = FileSystem. Current.AppDataDirectory;
        private readonly ILog Log = LogManager.GetLog(typeof(MobileUpdater));

        /// <summary>
        /// Checked between downloads, by the retry error handler and before raising
        /// UpdateInfoChanged; once it is true, those three stop working.
        /// </summary>
        private volatile bool abort;
        private string infoTotal;
        private string infoFileName;
        private double overallProgress;
        private double fileProgress;
        private string remainingTimeTracker;

        private IDralelinRpcClient dralelinRpcClient;
        private PopupServiceViewModel popupServiceViewModel;
        /// <summary>
        /// Each entry supplies a DatabaseName prefix; files whose import name starts with a prefix
        /// are handled as delta files instead of full files, and DeltaFilesAvailable turns on that
        /// split whenever the list is non-empty.
        /// </summary>
        private readonly IList<DeltaUpdateModule> deltaUpdateModule;

        private readonly string appName;
        private readonly string appVersion;
        private readonly UpdaterSettings settings;
        private readonly ITerminalPaths paths;
        private readonly ISystemInfo systemInfo;
        private readonly IDataProvider dataProvider;
        private readonly IRpcService rpcService;
        private readonly IAppConfig appConfig;

        /// <summary>
        /// Carries an UpdaterPopupContent snapshot of the total text, remaining time, overall
        /// progress and file progress; InfoFileName is not part of the snapshot even though setting
        /// it raises the event.
        /// </summary>
        public event RelaxedEventHandler<UpdaterPopupContent> UpdateInfoChanged;

        public event EventHandler UpdateFinished;

        /// <summary>
        /// Not raised here directly; GetFile hands it to each RpcDownloadProgressTracker, which
        /// reports per-file download progress.
        /// </summary>
        public event RelaxedEventHandler<FileProgressChangedEventArgs> FileProgressChanged;

        /// <summary>
        /// Per-file status records, looked up by bare file name; GetFileInfo creates the list and
        /// adds entries on demand.
        /// </summary>
        public List<UpdateFileInfo> FileInfos { get; set; }

        public bool Aborted { get; set; }

        /// <summary>
        /// Like the four properties below, the setter raises UpdateInfoChanged only when the value
        /// actually changes, so assigning the same text twice sends one notification.
        /// </summary>
        public string InfoTotal
        {
            get => infoTotal;
            set
            {
                if (infoTotal != value)
                {
                    infoTotal = value;
                    RaiseUpdateInfoChanged();
                }
            }
        }

        public string InfoFileName
        {
            get => infoFileName;
            set
            {
                if (infoFileName != value)
                {
                    infoFileName = value;
                    RaiseUpdateInfoChanged();
                }
            }
        }

        public double FileProgress
        {
            get => fileProgress;
            set
            {
                if (fileProgress != value)
                {
                    fileProgress = value;
                    RaiseUpdateInfoChanged();
                }
            }
        }

        public string RemainingTimeTracker
        {
            get => remainingTimeTracker;
            set
            {
                if (remainingTimeTracker != value)
                {
                    remainingTimeTracker = value;
                    RaiseUpdateInfoChanged();
                }
            }
        }

        public double OverallProgress
        {
            get => overallProgress;
            set
            {
                if (overallProgress != value)
                {
                    overallProgress = value;
                    RaiseUpdateInfoChanged();
                }
            }
        }

        /// <summary>
        /// Set once a download pass over a non-empty list finishes, even if individual files
        /// failed; an empty list leaves it unchanged.
        /// </summary>
        public bool UpdateAvailable { get; private set; }
        /// <summary>
        /// When false, delta files are never selected for download and a missing file list is not
        /// shown in the status text.
        /// </summary>
        public bool UpdateWithGui { get; set; }

        private bool DeltaFilesAvailable => !deltaUpdateModule.IsNullOrEmpty();

        /// <summary>
        /// Asserts four of the dependencies; terminalPaths is dereferenced directly for DataFolder.
        /// Creates the data folder if needed so later downloads, backups and extraction have a
        /// target.
        /// </summary>
        public MobileUpdater(
            IRpcService rpcService,
            ISystemInfo systemInfo,
            IAppConfig appConfig,
            IDataProvider dataProvider,
            ITerminalPaths terminalPaths)
        {
            Assert.NotNull(rpcService, nameof(rpcService));
            Assert.NotNull(systemInfo, nameof(systemInfo));
            Assert.NotNull(appConfig, nameof(appConfig));
            Assert.NotNull(dataProvider, nameof(dataProvider));
            Log.Debug("MobileUpdater ctor");
            // Supplies RestUpdateUrl, DownloadRetryCount and OutofDateWarningMode, which the list
            // request, retry loop and success marking read.
            this.settings = new UpdaterSettings(appConfig);
            this.appName = Microsoft.Maui.ApplicationModel.AppInfo.Current.Name;
            this.appVersion = Microsoft.Maui.ApplicationModel.AppInfo.Current.VersionString;
            this.rpcService = rpcService;
            this.appConfig = appConfig;
            this.systemInfo = systemInfo;
            this.dataProvider = dataProvider;

            paths = terminalPaths;
            updateDir = paths.DataFolder;
            upgradeDir = paths.DataFolder;

            if (!Directory.Exists(updateDir))
            {
                Directory.CreateDirectory(updateDir);
            }
        }

        /// <summary>
        /// The popup is created only when isUpdaterVisible is true. Unzipping runs over every
        /// selected file once DownloadUpdatedFiles returns true, not only over the files marked as
        /// completed in FileInfos. A null file list is treated as empty, so that run reports
        /// success with nothing updated.
        /// </summary>
        public async Task<(bool IsOk,string Message)> StartUpdaterWithAccount(bool isUpdaterVisible = true)
        {
            bool isUpdaterSuccessful = true;
            try
            {
                InfoTotal = "Starte Updater";

                if (isUpdaterVisible)
                {
                    popupServiceViewModel = new PopupServiceViewModel(new CommunityToolkit.Maui.PopupService());
                    popupServiceViewModel.ShowUpdaterPopup(InfoTotal);
                }

                await Task.Delay(1500);

                // Returns null on failure; GetFilesToUpdate turns null into an empty list instead
                // of stopping the run.
                IList<ImportFileInfo> fileList = await FindFileListWithRetry();

                IList<UpdateFile> updateFile = GetFilesToUpdate(fileList);
                if (await DownloadUpdatedFiles(updateFile))
                {
                    foreach (UpdateFile file in updateFile)
                    {
                        InfoTotal = "Entpacke Dateien...";
                        if (!UnzipDataFile(file.LocalPath))
                        {
                            // The flag only ever goes from true to false, so one failed archive
                            // makes the whole result false while the remaining archives are still
                            // unpacked.
                            if (isUpdaterSuccessful)
                            {
                                isUpdaterSuccessful = false;
                            }
                        }
                    }
                }

                Log.Debug($"Update Result: {isUpdaterSuccessful}");
                return isUpdaterSuccessful ? (true, string.Empty) : (false, "Update fehlgeschlagen.");
            }
            catch (Exception ex)
            {
                // Any exception from the list, selection, download or unzip steps ends up here and
                // is reported with the same generic message as an unzip failure.
                Log.Error("Fehler beim Update", ex);
                return (false, "Update fehlgeschlagen.");
            }
            finally
            {
                // Runs after the success return, the failure return and the exception path alike,
                // so listeners always learn that the cycle ended.
                UpdateFinished?.Raise(this);
            }
        }

        /// <summary>
        /// Makes a single request with no loop of its own. It creates the RPC client lazily, pushes
        /// logs first, then asks a FileListRequestModule for the list. Failures are caught and
        /// logged, and the method returns null. A received list can also mark success in
        /// UpdateSuccessStorage, depending on the warning mode.
        /// </summary>
        private async Task<IList<ImportFileInfo>> FindFileListWithRetry()
        {
            IList<ImportFileInfo> fileList = null;
            string errorMessage = null;
            try
            {
                if (dralelinRpcClient == null)
                {
                    // The bool result is not checked; if no URL is configured or GetRpcClient
                    // throws, the client stays null and is still passed to the request module.
                    RegisterRest();
                }

                await rpcService.SendLogs();

                InfoTotal = "Frage Dralelin Dateiliste ab...\n" + settings.RestUpdateUrl;

                var requestModule = new FileListRequestModule(
                    dralelinRpcClient,
                    appName,
                    appVersion,
                    systemInfo,
                    dataProvider,appConfig);

                InfoTotal = "Empfange Dralelin Dateiliste...";
                fileList = await requestModule.GetFileList();
            }
            catch (Exception exception)
            {
                Log.Error("RPC Filelist Request ist fehlgeschlagen: " + exception.Message + ".", exception);
                // Kept so that GUI mode can show the exception text in place of the generic "no
                // file list" message.
                errorMessage = exception.Message;
            }

            if (fileList == null)
            {
                Log.Warn("FindFileListWithRetry: No filelist received");
                if (UpdateWithGui)
                {
                    InfoTotal = errorMessage ?? "Keine Dateiliste erhalten.";
                    // Holds the error text on screen for a second before the caller moves on.
                    await Task.Delay(1000);
                }

                return null;
            }
            // Success is recorded only after a non-null list arrives, so a failed request never
            // counts as a successful connection.
            if (settings.OutofDateWarningMode == UpdateOutofDateWarningMode.CheckLastDralelinConnection)
            {
                var storage = new UpdateSuccessStorage(paths);
                storage.MarkSuccess();
            }

            Log.Info($"FindFileListWithRetry: Received filelist from {settings.RestUpdateUrl}; {fileList.Count} files available");
            return fileList;
        }

        /// <summary>
        /// Sets the shared client used by both FileListRequestModule and FileDownloadModule. It
        /// returns false without trying when RestUpdateUrl is null, and it also returns false,
        /// swallowing the exception, when GetRpcClient throws.
        /// </summary>
        public bool RegisterRest()
        {
            if (settings.RestUpdateUrl != null)
            {
                Log.Info("DorleLia wird über Kestrel aktualisiert: " + settings.RestUpdateUrl);

                try
                {
                    dralelinRpcClient = rpcService.GetRpcClient();
                    return true;
                }
                catch
                {
                    Log.Error("Fehler: Dralelin RPC Client nicht bereit.");
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Find-or-create by exact file name, so repeated calls for one file share a single
        /// UpdateFileInfo whose download status accumulates across the loop.
        /// </summary>
        public UpdateFileInfo GetFileInfo(string filename)
        {
            FileInfos ??= new List<UpdateFileInfo>();
            var ufi = FileInfos.Where(x => x.Filename == filename).FirstOrDefault();
            if (ufi == null)
            {
                ufi = new UpdateFileInfo(filename);
                FileInfos.Add(ufi);
            }

            return ufi;
        }

        /// <summary>
        /// Example: a list of 5 files, 2 of which start with a delta DatabaseName. The other 3 go
        /// through CheckFileUpdateRequired; if 1 passes and the delta module wants 1 file, the
        /// result has 2 files and the status reads "5 Dateien verfügbar, 2 Dateien neu". Without
        /// GUI mode, the 2 delta files are dropped.
        /// </summary>
        private IList<UpdateFile> GetFilesToUpdate(ICollection<ImportFileInfo> fileList)
        {
            fileList ??= Array.Empty<ImportFileInfo>();
            // Select is deferred, so each later enumeration calls CreateUpdateFile again and
            // builds fresh UpdateFile objects. Lists built from different passes therefore do not
            // share instances.
            IEnumerable<UpdateFile> allUpdateFiles = fileList.Select(importFileInfo => CreateUpdateFile(importFileInfo));
            IList<UpdateFile> updateFileInfosToUpdate;

            if (this.DeltaFilesAvailable)
            {
                IEnumerable<UpdateFile> updateFilesWithoutDelta = GetUpdateFilesWithoutDelta(allUpdateFiles);
                updateFileInfosToUpdate = GetFilesForUpdate(updateFilesWithoutDelta).ToList();

                if (UpdateWithGui)
                {
                    IEnumerable<UpdateFile> deltaUpdateFiles = GetDeltaUpdateFiles(allUpdateFiles);

                    MarkUpdateFilesAsDelta(deltaUpdateFiles);
                    IEnumerable<UpdateFile> deltaFilesForUpdate = GetDeltaFilesForUpdate(deltaUpdateFiles);
                    foreach (UpdateFile downloadNeededFile in deltaFilesForUpdate)
                    {
                        updateFileInfosToUpdate.Add(downloadNeededFile);
                    }
                }
            }
            else
            {
                updateFileInfosToUpdate = GetFilesForUpdate(allUpdateFiles).ToList();
            }

            // Chooses singular or plural per count; for example, 1 available and 0 new gives "1
            // Datei verfügbar, 0 Dateien neu".
            InfoTotal = $"{fileList.Count} {(fileList.Count == 1 ? "Datei" : "Dateien")} "
                     + $"verfügbar, {updateFileInfosToUpdate.Count} {(updateFileInfosToUpdate.Count == 1 ? "Datei" : "Dateien")} neu";

            foreach (UpdateFile updateFile in updateFileInfosToUpdate)
            {
                Log.Info("GetFilesToUpdate: file to update: " + updateFile);
            }

            return updateFileInfosToUpdate;
        }

        /// <summary>
        /// Returns false only when abort is seen before a file starts. A failure on one file is
        /// recorded through SetDownloadError and the loop moves on, and an empty list returns true
        /// immediately.
        /// </summary>
        private async Task<bool> DownloadUpdatedFiles(IList<UpdateFile> filesToUpdate)
        {
            if (filesToUpdate.Count > 0)
            {
                // This is the total of DralelinSize over all files to be loaded.
                long dataToReceive = 0;
                foreach (UpdateFile fileInfo in filesToUpdate)
                {
                    dataToReceive += fileInfo.ImportFileInfo.DralelinSize;
                }

                int fileCnt = 0;

                foreach (UpdateFile updateFileInfo in filesToUpdate)
                {
                    if (abort)
                    {
                        Log.Warn("DownloadUpdateFiles: aborted");
                        return false;
                    }

                    fileCnt = fileCnt + 1;
                    string fileName = Path.GetFileName(updateFileInfo.LocalPath);
                    UpdateFileInfo currentInfo = GetFileInfo(fileName);
                    Log.Info(
                        "DownloadUpdateFiles: loading file " + fileName + " (" + fileCnt + "/" + filesToUpdate.Count + ")");
                    try
                    {
                        IDralelinFileInfo tmpFile = null;
                        // Progress is set before the file downloads: with 4 files it goes 0.25,
                        // 0.5, 0.75, 1.0, so it reaches 1.0 at the start of the last file, and the
                        // final assignment below then raises nothing.
                        OverallProgress = 1.0 / filesToUpdate.Count * fileCnt;
                        InfoTotal = $"Lade Datei {fileCnt} von {filesToUpdate.Count}\n{fileName}";
                        await Task.Delay(500);
                        // Each attempt calls GetFile, which throws on a null result, so an empty
                        // download counts as a failed attempt. OnDownloadError sees each failure
                        // and returns false once abort is set.
                        await Retry.ForAsync(settings.DownloadRetryCount, async () => { tmpFile = await GetFile(updateFileInfo.ImportFileInfo); }, OnDownloadError);

                        string originalFile = updateFileInfo.LocalPath;
                        string backupFile = originalFile + ".bak";

                        try
                        {
                            // The old .bak is deleted first so that moving the original onto that
                            // name does not collide; File.Delete does not throw for a missing
                            // file, and the whole step is skipped when there is no original.
                            if (File.Exists(originalFile))
                            {
                                File.Delete(backupFile);
                                FileHelper.Move(originalFile, backupFile);
                            }
                        }
                        catch (Exception x)
                        {
                            var message = string.Format(
                                CultureInfo.CurrentCulture,
                                "DownloadUpdatedFiles: could not backup original file {0} as {1} ",
                                originalFile,
                                backupFile);
                            Log.Error(message, x);
                            // Rethrown so that the outer per-file catch marks this file as failed
                            // and the replace step is skipped, leaving the original in place.
                            throw new Exception(message, x);
                        }

                        try
                        {
                            // Runs only after the original has been renamed to .bak, so a failure
                            // here leaves the old contents only in the .bak file.
                            tmpFile?.MoveTo(originalFile);
                        }
                        catch (Exception x)
                        {
                            var message = string.Format(
                                CultureInfo.CurrentCulture,
                                "DownloadUpdatedFiles: could not replace {0} with new version",
                                fileName);
                            Log.Error(message, x);
                            throw new Exception(message, x);
                        }

                        // Reached only when both the backup and the replace succeeded, so stored
                        // properties describe the newly placed file.
                        updateFileInfo.StoreFileProperties();

                        Log.Info("DownloadUpdatedFiles: updated {0} successfully", fileName);
                        currentInfo.HasDownloadCompleted = true;
                    }
                    catch (Exception ex)
                    {
                        string message = "DownloadUpdatedFiles: " + fileName + " could not be updated";
                        currentInfo.SetDownloadError(message, ex);
                        Log.Error(message, ex);
                    }
                }

                OverallProgress = 1.0;
                Log.Info("DownloadUpdatedFiles: updated finished, errors occured");
                UpdateAvailable = true;
            }

            return true;
        }

        /// <summary>
        /// Builds a new tracker and a new FileDownloadModule for every attempt; downloads go to
        /// updateDir, and this object receives progress as the IFileProgress sink. A null result is
        /// turned into an exception so that the retry logic treats it as a failure.
        /// </summary>
        private async Task<IDralelinFileInfo> GetFile(ImportFileInfo updateFileInfo)
        {
            DateTime timeStart = DateTime.Now;

            var Sw = new Stopwatch();
            Sw.Start();

            var tracker = new RpcDownloadProgressTracker(updateFileInfo, FileProgressChanged);
            var fileDownloadModule = new FileDownloadModule(dralelinRpcClient, appName, appVersion, updateDir, systemInfo, dataProvider, appConfig);
            IDralelinFileInfo file = await fileDownloadModule.DownloadFile(
                updateFileInfo,
                tracker,
                this);

            Sw.Stop();

            if (file == null)
            {
                throw new Exception("DownloadUpdateFiles: " + updateFileInfo.Name + " Download failed");
            }

            return file;
        }

        /// <summary>
        /// Suppressed once abort is set. The snapshot reads the backing fields, so it always
        /// reflects the latest values of all four properties.
        /// </summary>
        private void RaiseUpdateInfoChanged()
        {
            if (abort)
            {
                return;
            }
            UpdateInfoChanged?.Raise(this, new UpdaterPopupContent(InfoTotal, remainingTimeTracker, overallProgress, fileProgress));
        }

        /// <summary>
        /// A Request starting with that prefix selects the SperrlistenUpdateFile subtype; every
        /// other entry becomes a plain UpdateFile. StartsWith with a plain string argument compares
        /// using the current culture.
        /// </summary>
        private UpdateFile CreateUpdateFile(ImportFileInfo importFileInfo)
        {
            if (importFileInfo.Request.StartsWith("KOSESPERRLISTEN"))
            {
                return new SperrlistenUpdateFile(paths, importFileInfo);
            }

            return new UpdateFile(paths, importFileInfo);
        }

        /// <summary>
        /// ToList forces every check to run once, in list order, and each check updates the status
        /// text. The whole candidate set is passed along so that DownloadNeeded can judge each file
        /// against the others.
        /// </summary>
        private IEnumerable<UpdateFile> GetFilesForUpdate(IEnumerable<UpdateFile> updateFiles)
        {
            return updateFiles.Where(
                updateFile => CheckFileUpdateRequired(
                    updateFile,
                    updateFiles))
                    .ToList();
        }

        /// <summary>
        /// Checks run in this order: the store-app exclusion, then IsUpToDate, then DownloadNeeded;
        /// the first check that rules a file out returns false. Any exception returns true, so a
        /// file that cannot be checked is downloaded.
        /// </summary>
        private bool CheckFileUpdateRequired(UpdateFile updateFile, IEnumerable<UpdateFile> availableUpdateFiles)
        {
            try
            {
                string name = Path.GetFileName(updateFile.LocalPath);
                InfoTotal = "Prüfe " + name + "...";
                Task.Delay(500);

                // Files whose name starts with this prefix are skipped only when the IsStoreApp
                // setting is true; the default is false, which keeps them eligible.
                if (name.StartsWith("at.dalmevel.DorleLia", StringComparison.CurrentCultureIgnoreCase) &&
                    appConfig.GetBool("IsStoreApp", false))
                {
                    Log.Info("CheckFileUpdateRequired: Update of {0} not necessary for Playstore App", name);
                    return false;
                }

                if (updateFile.IsUpToDate())
                {
                    return false;
                }
                else
                {
                    if (!updateFile.DownloadNeeded(availableUpdateFiles))
                    {
                        Log.Info("CheckFileUpdateRequired: Update of {0} not necessary", name);

                        return false;
                    }
                }

                Log.Info("CheckFileUpdateRequired: {0} needs to be updated", name);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "CheckFileUpdateRequired: Error while checking {0}", updateFile.ImportFileInfo.Name);
                return true;
            }
        }

        /// <summary>
        /// Works on a copy so the caller's sequence is untouched. For example, with a DatabaseName
        /// of "db1", the entries "DB1_part.zip" and "db1.zip" are both removed because the
        /// comparison ignores case.
        /// </summary>
        private IEnumerable<UpdateFile> GetUpdateFilesWithoutDelta(IEnumerable<UpdateFile> allUpdateFiles)
        {
            var downloadOnlyFullFiles = new List<UpdateFile>(allUpdateFiles);
            foreach (DeltaUpdateModule delta in deltaUpdateModule)
            {
                downloadOnlyFullFiles.RemoveAll(
                    f => f.ImportFileInfo.Name.StartsWith(
                        delta.DatabaseName,
                        StringComparison.CurrentCultureIgnoreCase));
            }

            return downloadOnlyFullFiles;
        }

        /// <summary>
        /// A file that matches more than one DatabaseName, such as with the prefixes "db" and
        /// "db1", is added once per match.
        /// </summary>
        private IEnumerable<UpdateFile> GetDeltaUpdateFiles(IEnumerable<UpdateFile> allUpdateFiles)
        {
            var allDelta = new List<UpdateFile>();

            foreach (DeltaUpdateModule delta in this.deltaUpdateModule)
            {
                IList<UpdateFile> deltaFilesOfDatabase = allUpdateFiles.Where(
                    f => f.ImportFileInfo.Name.StartsWith(
                        delta.DatabaseName,
                        StringComparison.CurrentCultureIgnoreCase)).ToList();
                foreach (UpdateFile f in deltaFilesOfDatabase)
                {
                    allDelta.Add(f);
                }
            }

            Log.Info("GetDeltaUpdateFiles: {0} files to update ", allDelta.Count);
            foreach (UpdateFile f in allDelta)
            {
                Log.Info("GetDeltaUpdateFiles: file to update: " + f);
            }

            return allDelta;
        }

        /// <summary>
        /// The flag is set on each file's ImportFileInfo; this runs before GetDeltaFilesForUpdate
        /// on the same list instance, so the delta modules see the flag.
        /// </summary>
        private void MarkUpdateFilesAsDelta(IEnumerable<UpdateFile> allDeltaFiles)
        {
            if (!allDeltaFiles.IsNullOrEmpty())
            {
                foreach (UpdateFile f in allDeltaFiles)
                {
                    f.ImportFileInfo.IsDelta = true;
                }
            }
        }

        /// <summary>
        /// Groups the delta files per DatabaseName and lets that DeltaUpdateModule choose which of
        /// its files still need downloading; the module's choices are concatenated in module order.
        /// </summary>
        private IEnumerable<UpdateFile> GetDeltaFilesForUpdate(IEnumerable<UpdateFile> allDeltaFiles)
        {
            var downloadNeededDeltaFiles = new List<UpdateFile>();

            if (!allDeltaFiles.IsNullOrEmpty())
            {
                foreach (DeltaUpdateModule delta in deltaUpdateModule)
                {
                    IList<UpdateFile> deltaFilesOfDatabase =
                        allDeltaFiles.Where(
                            f => f.ImportFileInfo.Name.StartsWith(
                                delta.DatabaseName,
                                StringComparison.CurrentCultureIgnoreCase)).ToList();
                    IList<UpdateFile> neededFiles = delta.GetDownloadNeededDeltaFiles(deltaFilesOfDatabase);
                    downloadNeededDeltaFiles.AddRange(neededFiles);
                }
            }

            Log.Info("GetDeltaFilesForUpdate: {0} files to update ", downloadNeededDeltaFiles.Count);
            foreach (UpdateFile f in downloadNeededDeltaFiles)
            {
                Log.Info("GetDeltaFilesForUpdate: file to update: " + f);
            }

            return downloadNeededDeltaFiles;
        }

        /// <summary>
        /// Clears the upgrade folder, extracts into it and deletes the archive on success. On
        /// failure or an exception, the folder is removed recursively. Since upgradeDir equals
        /// updateDir after construction, clearing and deleting here act on the data folder itself.
        /// </summary>
        private bool UnzipSoftwareUpdate(string zippedFile)
        {
            Log.Debug("UnzipSoftwareUpdate called");
            try
            {
                Log.Info("UnzipSoftwareUpdate: Software update available");
                CleanUpgradeDirectory();

                if (UnzipFile(zippedFile, upgradeDir))
                {
                    Log.Info("UnzipSoftwareUpdate: SW update data extracted");
                    File.Delete(zippedFile);
                    return true;
                }

                Log.Error("UnzipSoftwareUpdate: Could not extract {0}", zippedFile);
                Directory.Delete(upgradeDir, true);
                return false;
            }
            catch (Exception e)
            {
                Log.Error(e, "UnzipSoftwareUpdate: Error extracting {0}", zippedFile);
                // An exception from this Directory.Delete inside the catch block escapes the
                // method instead of producing false.
                Directory.Delete(upgradeDir, true);
            }

            return false;
        }

        /// <summary>
        /// Errors while deleting are logged and swallowed; the folder is then recreated if it is
        /// missing, so extraction always finds a target directory, which may still hold leftovers
        /// after a partial delete.
        /// </summary>
        private void CleanUpgradeDirectory()
        {
            try
            {
                Log.Debug("Cleaning upgrade directory... " + upgradeDir);
                if (Directory.Exists(upgradeDir))
                {
                    Directory.Delete(upgradeDir, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Could not cleanup upgrade directory", ex);
            }

            if (!Directory.Exists(upgradeDir))
            {
                Directory.CreateDirectory(upgradeDir);
            }
        }

        /// <summary>
        /// The archive is deleted only after a successful extraction, so a failed one stays on disk
        /// and the method returns false. An exception from File.Delete is logged and rethrown,
        /// which makes StartUpdaterWithAccount report failure. Exceptions from UnzipFile itself
        /// occur before the try block and are not logged here.
        /// </summary>
        private bool UnzipDataFile(string zippedFile)
        {
            Log.Info("UnzipDataFile: unzip " + zippedFile);
            bool result = UnzipFile(zippedFile, updateDir);
            try
            {
                if (result)
                {
                    File.Delete(zippedFile);
                    return true;
                }
                else
                {
                    Log.Warn($"Could not extract {zippedFile}");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error("File installation failed", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes this object as the progress sink, so extraction progress flows into the same
        /// properties the popup observes.
        /// </summary>
        private bool UnzipFile(string zipFilePath, string targetDir)
        {
            return ZipHelper.UnzipFile(zipFilePath, targetDir, this);
        }

        /// <summary>
        /// Returns true while no abort is pending and false once abort is set; the message is
        /// logged only in the first case.
        /// </summary>
        private bool OnDownloadError(Exception ex)
        {
            if (!abort)
            {
                Log.Error("Fehler bei Download: " + ex.Message);
                Task.Delay(3000);
                return true;
            }

            return false;
        }
    }
}
