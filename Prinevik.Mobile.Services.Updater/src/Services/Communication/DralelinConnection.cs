/*
 * Talks to the Dralelin server over HttpWebRequest in five ways: it fetches and parses an XML file
 * list, downloads single files with an MD5 check and progress events, uploads streams by PUT, runs
 * login and password-change calls, and sends generic REST requests. GetFile consumes the
 * ImportFileInfo entries that GetFileList produces. Downloads and uploads share the abort flag,
 * Timeout and BufferSize, and both report through ProgressChanged. File-list, update-file, upload
 * and cancel requests go through CreateUpdateRequest, which stamps device, version and connection
 * headers. The login, password, single-file, delta and REST calls build on CreateRequest and add
 * an "Api: DralelinRest" header instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Xml;
using Briraria;
using Briraria.Diagnostics;
using Briraria.Storage;
using Microsoft.Maui.Networking;
using ICSharpCode.SharpZipLib.GZip;
using Prinevik.DralelinConnection;
using System.Runtime.InteropServices;

namespace Prinevik.Mobile.Services.Updater.Services.Communication;

// Utilizes the REST API of Dralelin
// - Send File
// - Get File
// - Get File List

public sealed class DralelinConnection : IDralelinConnection, IProgressNotifier
{
    /// <summary>
    /// Required property to access sharedlib's DralelinConnection class.
    /// </summary>
    public enum Platform { WinCE, Windows, Android, iOS, }

    /// <summary>
    /// Holds the last response from LogInViaDralelin; the using block there assigns and disposes it,
    /// so it is never live outside that call.
    /// </summary>
    private WebResponse response;
    /// <summary>
    /// Set by Abort and read by the download loop, the upload loop and SendFileAcceptResponse;
    /// nothing in this class clears it, so once set, every later transfer on this instance stops at
    /// its first check.
    /// </summary>
    private bool abort;
    /// <summary>
    /// Target folder for single-file downloads, overwritten by every GetFile call; it is null when
    /// the update overload is used.
    /// </summary>
    private string folderPath;
    /// <summary>
    /// Sent as the ACCOUNTNAME header on every update-channel request; the constructor turns a null
    /// username into an empty string so the header can always be set.
    /// </summary>
    private readonly string userName;
    private readonly string url;
    private readonly string serialNumber;
    private readonly string registryKey;
    private readonly string appName;
    private readonly Platform platform;
    /// <summary>
    /// Used only by SaveUpdateSentData to locate the "UpdateSentData" folder; when null, that copy
    /// is skipped with a warning.
    /// </summary>
    private readonly Briraria.IDataPaths paths;
    /// <summary>
    /// Read only by CreateRequest; CreateUpdateRequest clears the proxy regardless of this flag.
    /// </summary>
    private readonly bool disableProxy;

    private static readonly ILog Log = LogManager.GetLog(typeof(DralelinConnection));

    #region Constructor

    /// <summary>
    /// Copies configuration into fields and sets defaults for Timeout, BufferSize and
    /// TempDirectory. The public properties can still be changed afterwards, before a transfer
    /// starts.
    /// </summary>
    public DralelinConnection(string updateUrl, string serialNumber, string registryKey, string appName, string appVersion,
        string username, Briraria.IDataPaths paths, Platform platform,
        Prinevik.IAppConfig appConfig)
    {
        // Milliseconds; used for request timeouts and read/write timeouts, except that upload
        // requests use a fixed 120000 ms for Timeout.
        Timeout = 60000;

        // GetInt yields a nullable value; a null or non-positive value fails the "> 0" test and
        // falls back to 131072 bytes (128 KiB) per read and write.
        var downloadBufferSize = appConfig.GetInt("DownloadBufferSize");
        if (downloadBufferSize > 0)      // 128K by default
            BufferSize = downloadBufferSize.Value;
        else
            BufferSize = 131072;

        // Update downloads land here as "<name>.update"; LoadFileInfo creates the directory on
        // demand.
        TempDirectory = new DirectoryInfo(Path.GetTempPath());
        VersionString = appVersion;

        this.url = updateUrl;
        this.serialNumber = serialNumber;
        this.registryKey = registryKey;
        // When the name contains the "at.dalmevel." text, the first eight characters are removed;
        // any other name is kept unchanged. The result is sent as the MTTYP header.
        if (appName.Contains("at.dalmevel."))
            this.appName = appName.Remove(0, 8);
        else
            this.appName = appName;
        userName = username ?? string.Empty;
        this.platform = platform;
        this.paths = paths;

        // Defaults to false when the key is missing, so proxies stay enabled for requests built by
        // CreateRequest alone.
        disableProxy = appConfig.GetBool("DisableProxy", false);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Only raises the flag; a running transfer notices it at its next loop pass, not immediately.
    /// </summary>
    public void Abort()
    {
        abort = true;
    }

    /// <summary>
    /// Three steps in fixed order: build the GET with FILE=FILELISTE, fetch and load the XML (which
    /// throws on a server "FEHLER" response), then turn each File element into an ImportFileInfo.
    /// </summary>
    public IList<ImportFileInfo> GetFileList()
    {
        var request = CreateGetFileListRequest();
        var xmlDoc = GetFileListXml(request);
        return ParseFileListXml(xmlDoc);
    }

    /// <summary>
    /// Update scenario: with a null module string, the file goes to TempDirectory as
    /// "&lt;name&gt;.update" and is requested through the update channel.
    /// </summary>
    public IDralelinFileInfo GetFile(ImportFileInfo updateFileInfo)
    {
        return GetFile(updateFileInfo, null, null);
    }

    /// <summary>
    /// Raises an initial progress event carrying only name and size, before any request is made. A
    /// non-null moduleAndMethodString switches to the single-file REST download into folderPath.
    /// </summary>
    public IDralelinFileInfo GetFile(ImportFileInfo updateFileInfo, string moduleAndMethodString, string folderPath)
    {
        FileProgressChangedEventArgs fileProgressInfo = new FileProgressChangedEventArgs();

        string filename = updateFileInfo.Name;
        fileProgressInfo.FileName = updateFileInfo.Name;
        fileProgressInfo.FileSize = updateFileInfo.DralelinSize;
        RaiseFileProgressChangedEvent(fileProgressInfo);
        // Stored in the field because LoadFileInfo reads the folder from there rather than from a
        // parameter.
        this.folderPath = folderPath;
        // Both branches pass the module string through unchanged; the null check has no effect on
        // the outcome.
        if (moduleAndMethodString == null)
        {
            return LoadFileInfo(filename, updateFileInfo, fileProgressInfo, null);
        }
        else
        {
            return LoadFileInfo(filename, updateFileInfo, fileProgressInfo, moduleAndMethodString);
        }
    }

    /// <summary>
    /// Thin factory; note that the ImportFileInfo constructor takes md5 and size before request,
    /// extension and version, in a different order from this method's parameters.
    /// </summary>
    public ImportFileInfo CreateImportFileInfo(string name, string extension, string dralelinMD5, string fileVersion, string dralelinSize, string request)
    {
        return new ImportFileInfo(name, dralelinMD5, dralelinSize, request, extension, fileVersion);
    }

    /// <summary>
    /// Downloads one file and verifies it. The steps are: choose the request and target path, fail
    /// early if the path escapes its folder, stream the response (gunzipped if needed) to disk
    /// while hashing and reporting progress, then compare the Base64 MD5. Any failure is logged and
    /// rethrown wrapped in a plain Exception with a generic message, so callers see the original
    /// cause only as InnerException.
    /// </summary>
    private IDralelinFileInfo LoadFileInfo(string fileName, ImportFileInfo updateFileInfo,
                FileProgressChangedEventArgs progressInfo, string moduleAndMethodString)
    {
        try
        {
            Log.Info("GetFile {0}", fileName);

            HttpWebRequest request = null;
            string filePath;
            FileInfo file = null;
            //Check if there is a updating scenario or not.
            if (moduleAndMethodString == null)
            {
                // Delta entries are routed to the REST delta endpoint inside
                // CreateGetUpdateFileRequest; full files use "?WAPID=<serial>&FILE=<Request>".
                request = CreateGetUpdateFileRequest(updateFileInfo);
                TempDirectory.Create();
                // The ".update" suffix keeps the download apart from any existing file of the same
                // name.
                filePath = Path.Combine(TempDirectory.FullName, fileName + ".update");
                // Path.Combine with a file name such as "../x" could resolve above the temp
                // folder; the check throws before anything is written.
                EnsurePathInsideFolder(TempDirectory.FullName, filePath);
            }
            else
            {
                // The module string becomes the URL path segment, for example
                // "<url>/<module>?id=<name>", and the id is repeated as a header.
                request = CreateSingleFileRequest(fileName, moduleAndMethodString);
                // The file is named "<Name>.<Extension>"; a null Extension leaves a trailing dot.
                filePath = folderPath + "/" + updateFileInfo.Name + "." + updateFileInfo.Extension;
                EnsurePathInsideFolder(folderPath + "/", filePath);
                Log.Info("FilePath in DralelinConnection: " + filePath);
            }
            file = new FileInfo(filePath);
            try
            {
                // Send the message header 
                request.Accept = "gzip";

                // The hash is fed incrementally inside the copy loop, so the file is never read a
                // second time for verification.
                using (MD5 md5 = MD5.Create())
                using (WebResponse response = request.GetResponse())
                {
                    // Throws when the server marks the response TYPE as FEHLER, before any file is
                    // created, so a failed request leaves no empty target file behind.
                    CheckResponse(response);

                    string md5sum;
                    // Only full update downloads trust the response headers for the MD5 and size;
                    // delta and single-file downloads use the values from the file list entry.
                    if (moduleAndMethodString == null && !updateFileInfo.IsDelta)
                    {
                        md5sum = response.Headers.Get("Content-MD5");
                    }
                    else
                    {
                        md5sum = updateFileInfo.DralelinMD5;
                    }
                    string contentEncoding = response.Headers.Get("Content-Encoding");
                    // Stays 0 if the "size" header is missing or not a number; the catch below
                    // only logs, and the download still proceeds.
                    long contentLength = 0;
                    try
                    {
                        if (moduleAndMethodString == null && !updateFileInfo.IsDelta)
                        {
                            contentLength = long.Parse(response.Headers["size"], CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            contentLength = updateFileInfo.DralelinSize;
                        }
                    }
                    catch
                    {
                        // Swallowed on purpose: the size only feeds the time-left estimate and
                        // never decides success.
                        Log.Debug("GetFile: didn't receive proper Content-Length: {0}", response.Headers["size"]);
                    }

                    Log.Debug("GetFile: Start download of {0} to {1}", fileName, file);
                    // FileMode.Create truncates an existing file. FileShare.Read lets readers open
                    // it during the download, but it must be closed before it is unpacked.
                    using (var fileStream = file.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
                    using (Stream answerStream = GetAnswerStream(response, contentEncoding))
                    {
                        // Allocated once per download and reused for every chunk.
                        var buffer = new byte[BufferSize];

                        int read;
                        var bytesCompleted = 0L;

                        var start = DateTime.UtcNow;
                        var lastTime = start;

                        var readSinceLastBandwidthMeasure = 0L;

                        var swBandwidth = new Stopwatch();
                        swBandwidth.Start();

                        var swProgress = new Stopwatch();
                        swProgress.Start();

                        // Runs until Read returns 0. That last pass writes zero bytes and skips
                        // the hash update, so the loop never needs a separate exit branch.
                        do
                        {
                            // Checked before every read. Throwing here goes through both catch
                            // blocks, so an aborted download surfaces as a wrapped Exception and
                            // leaves a partial file on disk.
                            if (abort)
                                throw new Exception("GetFile: Operation cancelled");

                            // Copy bytes from the input stream to the output stream
                            read = answerStream.Read(buffer, 0, buffer.Length);
                            // Writing before hashing keeps the file and the hash in step: both see
                            // exactly the decompressed bytes, in the same order.
                            fileStream.Write(buffer, 0, read);

                            // TransformBlock with count 0 is legal but useless; skipping it keeps
                            // the final pass cheap.
                            if (read > 0)
                                md5.TransformBlock(buffer, 0, read, buffer, 0);

                            bytesCompleted += read;
                            readSinceLastBandwidthMeasure += read;

                            #region Performance: Update Bandwidth / TimeLeft nur alle Sekunde

                            // Despite its name, this holds milliseconds; the threshold and the
                            // speed formula below both treat it as milliseconds.
                            double elapsedSeconds = swBandwidth.ElapsedMilliseconds;
                            if (elapsedSeconds >= 1000.0)
                            {
                                DateTime stop = DateTime.UtcNow;

                                // Bytes per second over the last window. Example: 262144 bytes in
                                // 1024 ms gives 262144 * 1000 / 1024 = 256000.
                                progressInfo.SpeedInBytesPerSecond =
                                    (int)Math.Ceiling(readSinceLastBandwidthMeasure * 1000 / elapsedSeconds);
                                if (bytesCompleted > 0)
                                {
                                    // Extrapolates from the average rate since the start. Example:
                                    // contentLength 10000000, 2000000 bytes done after 4 s gives
                                    // 8000000 * 4 / 2000000 = 16 seconds left.
                                    var seconds = (contentLength - bytesCompleted) *
                                                  (stop - start).TotalSeconds / bytesCompleted;
                                    progressInfo.TimeLeft = TimeSpan.FromSeconds(seconds);
                                }

                                lastTime = stop;
                                readSinceLastBandwidthMeasure = 0;
                                swBandwidth.Restart();
                            }

                            #endregion

                            #region Performance: Events  und UI Update nur alle 100ms

                            // Throttles UI events to roughly ten per second, whatever the chunk
                            // size; the same args object is reused and mutated for each event.
                            if (swProgress.ElapsedMilliseconds > 100)
                            {
                                progressInfo.BytesCompleted = bytesCompleted;

                                RaiseFileProgressChangedEvent(progressInfo);

                                swProgress.Restart();
                            }

                            #endregion
                        } while (read > 0);

                        swBandwidth.Stop();
                        swProgress.Stop();

                        // Finalises the hash with an empty block; md5.Hash is only valid after
                        // this call.
                        md5.TransformFinalBlock(buffer, 0, 0);

                        byte[] md5hash = md5.Hash;

                        // Base64 form matches the Content-MD5 convention, so the comparison below
                        // is a plain ordinal string compare; a null expected value never matches.
                        var md5string = Convert.ToBase64String(md5hash);

                        // Because the hash covers decompressed bytes, the expected MD5 must
                        // describe the file's content, not the gzip stream on the wire.
                        if (string.Equals(md5sum, md5string, StringComparison.Ordinal))
                            Log.Debug("GetFile: Download was successful; MD5 of {0} and {1} match", fileName, file.Name);
                        else
                        {
                            var errorMessage =
                                string.Format(CultureInfo.CurrentCulture,
                                    "Download was not successful; MD5 of {0} doesn't match. Expected: {1} Actual: {2}",
                                    file.Name, md5sum, md5string);
                            Log.Error(errorMessage);
                            throw new Exception(errorMessage);
                        }
                    } // Ausgabefile schließen (muss geschlossen sein, damit er entpackt werden kann
                } // Stream close

                Log.Debug("GetFile: Finished downloading {0}", fileName);
            }
            catch (Exception ex)
            {
                // Logs with the specific file name and rethrows unchanged; the outer catch then
                // adds its own wrapper.
                Log.Error(string.Format(CultureInfo.CurrentCulture, "GetFile: Error retreiving {0}", fileName), ex);
                throw;
            }
            // Reached only after a successful MD5 match, since every mismatch or error throws
            // above.
            return new DralelinFileInfo(file);
        }
        catch (Exception ex)
        {
            // Every failure, including a bad path, request creation, the server error check, abort
            // and MD5 mismatch, ends here as a new Exception with the original as InnerException.
            string message = string.Format(CultureInfo.CurrentCulture, "GetFile: Error updating/retrieving {0}", fileName);
            Log.Error(message, ex);
            throw new Exception(message, ex);
        }
    }

    /// <summary>
    /// Normalises both paths with GetFullPath so ".." and relative parts are resolved before
    /// comparing. Example: base "/data/x" and file "/data/x/../y.txt" give "/data/y.txt", which
    /// does not start with "/data/x/", so it throws.
    /// </summary>
    private static void EnsurePathInsideFolder(string baseFolder, string filePath)
    {
        var fullBase = Path.GetFullPath(baseFolder);
        // Appending the separator stops a sibling such as "/data/xy/f" from matching a base of
        // "/data/x".
        if (!fullBase.EndsWith(Path.DirectorySeparatorChar))
            fullBase += Path.DirectorySeparatorChar;
        var fullPath = Path.GetFullPath(filePath);
        // Ordinal comparison is case-sensitive, so on case-insensitive file systems a path
        // differing only in case is rejected.
        if (!fullPath.StartsWith(fullBase, StringComparison.Ordinal))
            throw new Exception(string.Format(CultureInfo.CurrentCulture, "File path {0} lies outside of {1}", filePath, baseFolder));
    }

    /// <summary>
    /// Returns a stream the caller must dispose; with gzip it wraps the response stream in
    /// SharpZipLib's GZipInputStream, so all later reads yield decompressed bytes.
    /// </summary>
    static Stream GetAnswerStream(WebResponse response, string contentEncoding)
    {
        Stream answerStream;

        // Only a Content-Encoding of exactly "gzip" (any case) is unpacked; any other encoding, or
        // none, is passed through raw.
        if (string.Equals(contentEncoding, "gzip", StringComparison.OrdinalIgnoreCase))
            answerStream = new GZipInputStream(response.GetResponseStream());
        else
            answerStream = response.GetResponseStream(); // Get the stream containing the content returned by the server;
        return answerStream;
    }

    /// <summary>
    /// Opens the local file read-only and streams it under fileInfo.Identifier; progressInfo must
    /// not be null here because its FileName is logged first.
    /// </summary>
    public bool SendFile(ExportFileInfo fileInfo, FileProgressChangedEventArgs progressInfo)
    {
        Log.Info("SendFile: sending {0}", progressInfo.FileName);

        // The file stream is disposed when SendStream returns, so the upload must finish within
        // this call.
        using (FileStream outputfile = File.Open(fileInfo.LocalPath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            return SendStream(fileInfo.Identifier, outputfile, progressInfo);
    }

    public bool SendCsv(string dralelinIdentifier, IEnumerable<string> csvLines, string displayFileName)
    {
        return SendCsv(dralelinIdentifier, csvLines, new FileProgressChangedEventArgs(displayFileName));
    }

    /// <summary>
    /// Buffers every line in memory before sending, because the upload needs the total length and
    /// an MD5 up front.
    /// </summary>
    public bool SendCsv(string dralelinIdentifier, IEnumerable<string> csvLines, FileProgressChangedEventArgs progressInfo)
    {
        using (MemoryStream ms = new MemoryStream())
        using (StreamWriter sw = new StreamWriter(ms))
        {
            var count = 0;
            foreach (var csvLine in csvLines)
            {
                sw.WriteLine(csvLine);
                count++;
            }

            // Flush is required before sending; otherwise part of the text is still in the
            // writer's buffer and missing from ms.
            if (count > 0)
            {
                sw.Flush();
                Log.Info("Sende {0}: {1} mit {2} Zeilen..", dralelinIdentifier, progressInfo.FileName, count.ToString(CultureInfo.InvariantCulture));
                return SendStream(dralelinIdentifier, ms, progressInfo);
            }

            Log.Debug("{0}: {1}: Keine Zeilen zum Versenden", dralelinIdentifier, progressInfo.FileName);
            // An empty sequence counts as success without contacting the server.
            return true;
        }
    }

    /// <summary>
    /// Sends an empty body so that the request carries data only in its headers; FILE, MD5 and SIZE
    /// still describe the zero-length body.
    /// </summary>
    public bool SendRequest(string dralelinIdentifier, FileProgressChangedEventArgs progressInfo, IDictionary<string, string> headerParameters)
    {
        using (var ms = new MemoryStream())
        {
            Log.Info("Sende {0} Request", dralelinIdentifier);
            return SendStream(dralelinIdentifier, ms, progressInfo, headerParameters);
        }
    }

    public bool SendStream(string dralelinIdentifier, Stream stream, FileProgressChangedEventArgs progressInfo)
    {
        return SendStream(dralelinIdentifier, stream, progressInfo, null);
    }

    /// <summary>
    /// Needs a seekable stream, since Length and Position are used several times. Order: optional
    /// archive copy, progress event, request build (hashes the whole stream), body upload, then
    /// response check. Each step resets Position to 0 itself.
    /// </summary>
    public bool SendStream(string dralelinIdentifier, Stream stream, FileProgressChangedEventArgs progressInfo, IDictionary<string, string> headerParameters)
    {
        // Runs before the request is built, so the archived copy exists even when the upload later
        // fails.
        SaveUpdateSentData(dralelinIdentifier, stream);

        RaiseFileProgressChangedEvent(progressInfo);

        HttpWebRequest request = null;
        // Both branches end in the three-argument CreateSendFileRequest; the check only decides
        // whether headers are passed.
        if (headerParameters != null && headerParameters.Count > 0)
        {
            request = CreateSendFileRequest(stream, dralelinIdentifier, headerParameters);
        }
        else
        {
            request = CreateSendFileRequest(stream, dralelinIdentifier);
        }

        // A null request means creating or hashing failed and was already logged there.
        if (request == null)
            return false;

        // Set after the request is built, because building it reads Length too; the earlier
        // progress event therefore carried the caller's FileSize.
        if (progressInfo != null)
            progressInfo.FileSize = stream.Length;

        bool success = SendFileDataStream(stream, request, dralelinIdentifier, progressInfo);

        // The response is read only if the body went through without abort or error.
        if (success)
        {
            success = SendFileAcceptResponse(request, dralelinIdentifier);
        }

        return success;
    }

    /// <summary>
    /// Changes the password via dralelin
    /// </summary>
    /// <param name="benutzer">username</param>
    /// <param name="pwdOld">old password</param>
    /// <param name="pwdNew">new password</param>
    public string ChangePasswortViaDralelin(string benutzer, string pwdOld, string pwdNew)
    {
        // Returns a text for display: a fixed success message when DralelinResponse has
        // OperationSuccessfull="true", otherwise the first Message child's text, otherwise
        // "Error". Any failure, including a null request from SendPwdChangeRequest, is logged by
        // the outer catch and also returns "Error".
        try
        {
            HttpWebRequest request = SendPwdChangeRequest(benutzer, pwdOld, pwdNew);

            XmlDocument document = new XmlDocument();

            using (WebResponse response = request.GetResponse())
            using (Stream answer = response.GetResponseStream())
            {
                try
                {
                    document.Load(answer);

                    // ChildNodes of the document can include the XML declaration and comments;
                    // only the element named DralelinResponse is examined.
                    XmlNodeList list = document.ChildNodes; //<DralelinResponse>
                    foreach (XmlNode innerNodes in list)
                    {
                        if (innerNodes.Name.Equals("DralelinResponse", StringComparison.Ordinal))
                        {
                            foreach (XmlAttribute attribute in innerNodes.Attributes)
                            {
                                if (attribute.Name.Equals("OperationSuccessfull", StringComparison.Ordinal))
                                {
                                    // Any value other than exactly "true", such as "True", falls
                                    // through to the Message lookup.
                                    if (attribute.Value.Equals("true", StringComparison.Ordinal))
                                    {
                                        if (null != PasswordSuccessfullyChanged)
                                        {
                                            PasswordSuccessfullyChanged.Raise(this);
                                        }

                                        return "Passwort wurde erfolgreich geändert.";
                                    }
                                }
                            }

                            // Reached when the success attribute is absent or not "true"; the
                            // server's message is returned as-is.
                            if (innerNodes.HasChildNodes)
                            {
                                foreach (XmlNode feinNode in innerNodes.ChildNodes)
                                {
                                    if (feinNode.Name.Equals("Message", StringComparison.Ordinal))
                                    {
                                        return feinNode.InnerText;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                    // The rethrow drops the caught exception itself and keeps only its inner
                    // exception, then is caught again by the outer handler below.
                    throw new Exception(ex.Message, ex.InnerException);
                }
            }
        }
        catch (Exception ex)
        {
            // Swallows everything, so callers cannot tell a network failure from a server refusal
            // except through the returned "Error".
            Log.Error("Passwortänderung fehlgeschlagen" + ex.Message);
        }

        // Also reached when the response parses but contains neither the success attribute nor a
        // Message element.
        return "Error";
    }

    /// <summary> Checks via Dralelin if userlogin is correct</summary>
    /// <param name="benutzer">UserID</param>
    /// <param name="password">Password</param>
    /// <returns><string>Result</string></returns>
    public bool? LogInViaDralelin(string benutzer, string password)
    {
        // Reset first so that a failed or inconclusive call never leaves a stale true from an
        // earlier login.
        PasswordChangeRequired = false;
        try
        {
            HttpWebRequest request = SendLoginRequest(benutzer, password);

            XmlDocument document = new XmlDocument();

            // Assigns the field rather than a local; the using statement disposes it when the
            // block ends.
            using (response = request.GetResponse())
            using (Stream answer = response.GetResponseStream())
            {
                try
                {
                    document.Load(answer);

                    XmlNodeList list = document.ChildNodes;
                    foreach (XmlNode innerNodes in list)
                    {
                        if (innerNodes.Name.Equals("DralelinResponse", StringComparison.Ordinal))
                        {
                            if (innerNodes.HasChildNodes)
                            {
                                foreach (XmlNode feinNode in innerNodes.ChildNodes)
                                {
                                    if (feinNode.Name.Equals("Payload", StringComparison.Ordinal))
                                    {
                                        // Payload values are compared exactly. "truefalse" means
                                        // login accepted without a password change and returns
                                        // true.
                                        if (feinNode.InnerText.Equals("truefalse", StringComparison.Ordinal))
                                        {
                                            PasswordChangeRequired = false;
                                            return true;
                                        }
                                        // "truetrue" means the credentials are right but a new
                                        // password is required: the method returns false and sets
                                        // PasswordChangeRequired, so callers must check the
                                        // property to tell this from a wrong password.
                                        if (feinNode.InnerText.Equals("truetrue", StringComparison.Ordinal))
                                        {
                                            PasswordChangeRequired = true;
                                            return false;
                                        }
                                        // Plain "true" is treated like "truefalse".
                                        if (feinNode.InnerText.Equals("true", StringComparison.Ordinal))
                                        {
                                            PasswordChangeRequired = false;
                                            return true;
                                        }

                                        // Any other Payload text, including "false" or empty, is a
                                        // rejected login.
                                        PasswordChangeRequired = false;
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message, ex);
                    throw new Exception(ex.Message, ex.InnerException);
                }
            }
        }
        catch (WebException wex)
        {
            // Network-level failures, including HTTP error statuses that GetResponse raises as
            // WebException, give null, so callers can tell "no answer" from false.
            Log.Error("Login fehlgeschlagen", wex);
            return null;
        }
        catch (Exception ex)
        {
            // Other failures, such as unreadable XML or a null request from SendLoginRequest, are
            // logged and also end in null.
            Log.Error("Login fehlgeschlagen: ", ex);
        }

        // Also returned when the response has no DralelinResponse element with a Payload child.
        return null;
    }

    /// <summary>
    /// Sends a GET built from the given absolute URL and headers and returns the whole response
    /// body as a string; errors from GetResponse propagate to the caller.
    /// </summary>
    public string SendRestRequest(string url, IDictionary<string, string> headers)
    {
        // upadte request
        var request = GetRestRequest(url, headers);

        // send response
        using var response = request.GetResponse();
        // The three using declarations dispose the reader, the stream and the response in reverse
        // order when the method returns.
        using var stream = response.GetResponseStream();
        using var stringReader = new StreamReader(stream);
        return stringReader.ReadToEnd();
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Uses CreateRequest, so none of the device and version headers from CreateUpdateRequest are
    /// sent; only the caller's headers plus the Api marker.
    /// </summary>
    private HttpWebRequest GetRestRequest(string url, IDictionary<string, string> headers)
    {
        try
        {
            HttpWebRequest request = CreateRequest(url);

            WebHeaderCollection header = request.Headers;
            // Headers.Add throws on a key already present or a restricted header name; the catch
            // then returns null.
            foreach (var item in headers)
                header.Add(item.Key, item.Value);
            header.Add("Api", "DralelinRest");
            request.Timeout = Timeout;

            return request;
        }
        catch (Exception ex)
        {
            Log.Error("GetRestRequest failed", ex);
            return null;
        }
    }

    /// <summary>
    /// Credentials and the device serial travel as request headers on the REST authentication path;
    /// the body stays empty and the method stays GET.
    /// </summary>
    private HttpWebRequest SendLoginRequest(string benutzer, string password)
    {
        try
        {
            // Returns null on failure; LogInViaDralelin then fails on the null request and ends in
            // its general catch, returning null.
            HttpWebRequest request = CreateRequest(url + "/Authentication/GetAuthenticationWlDeviceSuccess");

            WebHeaderCollection header = request.Headers;
            header.Add("Username", benutzer);
            header.Add("Password", password);
            header.Add("Api", "DralelinRest");
            header.Add("SERIAL", serialNumber);
            request.Timeout = Timeout;

            return request;
        }
        catch (Exception ex)
        {
            Log.Error("Loginrequest failed", ex);
            return null;
        }
    }

    /// <summary>
    /// Builds a POST with an explicit zero ContentLength; without it, an empty POST would not have
    /// a defined body length.
    /// </summary>
    private HttpWebRequest SendPwdChangeRequest(string benutzer, string pwdOld, string pwdNew)
    {
        try
        {
            HttpWebRequest request = CreateRequest(url + "/Authentication/ChangePasswordSecure");

            WebHeaderCollection header = request.Headers;

            header.Add("accountName", benutzer);
            header.Add("oldPassword", pwdOld);
            header.Add("newPassword", pwdNew);
            header.Add("Api", "DralelinRest");

            // HttpWebRequest sends the method string as given, so "Post" goes out in this mixed
            // case.
            request.Method = "Post";
            request.ContentLength = 0;
            request.Timeout = Timeout;

            return request;
        }
        catch (Exception ex)
        {
            Log.Error("PwdChangeRequest failed" + ex.Message);
            return null;
        }
    }

    /// <summary>
    /// Builds the same PUT as the two-argument CreateSendFileRequest, without the optional extra
    /// headers.
    /// </summary>
    private HttpWebRequest GetSendFileRequest(Stream stream, string dralelinIdentifier)
    {
        HttpWebRequest request;

        try
        {
            long length = stream.Length;

            string md5sum;
            stream.Position = 0;

            using (MD5 md5 = MD5.Create())
            {
                byte[] hashMd5 = md5.ComputeHash(stream);
                md5sum = Convert.ToBase64String(hashMd5);
            }

            request = CreateUpdateRequest(url);
            request.Method = "PUT";
            request.Timeout = 120000;
            request.ReadWriteTimeout = Timeout;
            request.ContentType = "text/plain";
            request.ContentLength = length;
            request.Headers.Set("FILE", dralelinIdentifier);
            request.Headers.Set("MD5", md5sum);
            request.Headers.Set("Content-MD5", md5sum);
            request.Headers.Set("SIZE", length.ToString(CultureInfo.InvariantCulture));
        }
        catch (Exception ex)
        {
            Log.Error(ex, "SendFile: Error creating HttpWebRequest: " + this.url);
            return null;
        }

        return request;
    }

    /// <summary>
    /// Optionally archives each outgoing payload for diagnosis; every error is logged and swallowed
    /// so archiving never blocks an upload.
    /// </summary>
    private void SaveUpdateSentData(string dralelinIdentifier, Stream stream)
    {
        if (SaveSentDataToFileSystem && paths != null)
        {
            try
            {
                // Name pattern "<identifier>_yyMMddHHmmss.txt" in local time; two sends of the
                // same identifier within one second overwrite each other, since File.Create
                // truncates.
                var fileName = string.Format(CultureInfo.InvariantCulture, "{0}_{1}.txt", dralelinIdentifier,
                    DateTime.Now.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture));

                var directory = paths.GetDataFilePath("UpdateSentData");
                var fullpath = Path.Combine(directory, fileName);

                Directory.CreateDirectory(directory);

                using (var fs = File.Create(fullpath))
                {
                    stream.Position = 0;
                    StreamHelper.Copy(stream, fs);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error saving data being sent to Dralelin to file system", ex);
            }
        }
        else
        {
            // With archiving switched off and paths set, nothing is logged; only a missing paths
            // instance produces a warning.
            if (paths == null)
                Log.Warn("Could not save update data to file system, <paths> not set.");
        }
    }

    /// <summary>
    /// Convenience overload with no extra headers.
    /// </summary>
    private HttpWebRequest CreateSendFileRequest(Stream stream, string dralelinIdentifier)
    {
        return CreateSendFileRequest(stream, dralelinIdentifier, null);
    }

    /// <summary>
    /// Hashes the whole stream to fill the MD5 headers, then builds the PUT through
    /// CreateUpdateRequest. It leaves the stream positioned at its end, so the sender must rewind
    /// before writing the body.
    /// </summary>
    private HttpWebRequest CreateSendFileRequest(Stream stream, string dralelinIdentifier, IDictionary<string, string> headerParameters)
    {
        HttpWebRequest request;

        try
        {
            long length = stream.Length;

            string md5sum;
            // Rewinds before hashing so a stream already read to the end, for example by
            // SaveUpdateSentData, is hashed in full.
            stream.Position = 0;

            using (MD5 md5 = MD5.Create())
            {
                byte[] hashMd5 = md5.ComputeHash(stream);
                md5sum = Convert.ToBase64String(hashMd5);
            }

            // Posts to the base URL itself; the target is named only by the FILE header.
            request = CreateUpdateRequest(url);
            request.Method = "PUT";
            // Timeout bounds getting the request stream and the response, while ReadWriteTimeout
            // bounds each individual body write or read.
            request.Timeout = 120000;
            request.ReadWriteTimeout = Timeout;
            request.ContentType = "text/plain";
            request.ContentLength = length;
            request.Headers.Set("FILE", dralelinIdentifier);
            request.Headers.Set("MD5", md5sum);
            request.Headers.Set("Content-MD5", md5sum);
            request.Headers.Set("SIZE", length.ToString(CultureInfo.InvariantCulture));

            // Applied after the standard headers, and Headers.Set replaces existing values, so a
            // caller key such as "FILE" or "MD5" overrides the computed one.
            if (headerParameters != null && headerParameters.Count > 0)
            {
                foreach (var item in headerParameters)
                {
                    request.Headers.Set(item.Key, item.Value);
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "CreateSendFileRequest: Error creating HttpWebRequest: " + this.url);
            return null;
        }

        return request;
    }

    /// <summary>
    /// Reads the server's verdict after the body was sent: success needs both status 200 and a
    /// response header type of "OK" (any case). Every other outcome logs and returns false.
    /// </summary>
    private bool SendFileAcceptResponse(HttpWebRequest request, string mtdvsIdentifier)
    {
        // An abort set during the upload skips reading the response entirely.
        if (abort)
            return false;

        try
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                // GetResponse throws WebException for 4xx and 5xx statuses, so this branch only
                // sees other non-200 codes; the thrown ones end in the catch below.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Log.Error("SendFileAcceptResponse: Error uploading {0}: HttpStatusCode: {1}, {2}", mtdvsIdentifier,
                        response.StatusCode, response.StatusDescription);
                }
                else if ("OK".Equals(response.GetResponseHeader("type"), StringComparison.OrdinalIgnoreCase))
                {
                    // Only path that returns true.
                    Log.Info("SendFileAcceptResponse: Finished uploading {0}", mtdvsIdentifier);
                    return true;
                }
                else
                {
                    Log.Error("SendFileAcceptResponse: Error uploading {0}", mtdvsIdentifier);
                    // A 200 without type OK is expected to carry an XML error body, which is
                    // parsed only for logging.
                    HandleErrorResponse(mtdvsIdentifier, response);
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "SendFileAcceptResponse: Error sending " + mtdvsIdentifier);
        }

        return false;
    }

    /// <summary>
    /// Loads the response body as XML and logs it with any description found. A body that is not
    /// XML throws out of Load, and the caller's catch logs that instead.
    /// </summary>
    private static void HandleErrorResponse(string mtdvsIdentifier, HttpWebResponse response)
    {
        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
        {
            var xmlError = new XmlDocument();
            // The reader disposes the response stream when the block ends.
            xmlError.Load(sr);

            if (xmlError.DocumentElement != null)
            {
                Log.Error("SendFile: Server returned an error for {0} request: {1}", mtdvsIdentifier, xmlError.OuterXml);
                string errorDescription = GetErrorMessage(xmlError);
                if (errorDescription != null)
                    Log.Error("Fehler-Beschreibung: '{0}'", errorDescription);
            }
            else
            {
                Log.Error("SendFile: Error Response {0} fehlerhaft: {1}", mtdvsIdentifier, xmlError.OuterXml);
            }
        }
    }

    /// <summary>
    /// Returns null when no Requeststatus element with a Beschreibung attribute exists; the XPath
    /// uses no namespace, so only elements in no namespace match.
    /// </summary>
    private static string GetErrorMessage(XmlDocument xmlError)
    {
        string errorDescription = null;
        try
        {
            // The "//" search takes the first match anywhere in the document.
            XmlNode node = xmlError.SelectSingleNode("//Requeststatus/@Beschreibung");
            if (node != null)
            {
                errorDescription = node.Value;
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error receiving error description", ex);
        }
        return errorDescription;
    }

    /// <summary>
    /// Copies the stream into the request body chunk by chunk. It returns false on abort or on any
    /// exception, and true only after the source is exhausted.
    /// </summary>
    private bool SendFileDataStream(Stream stream, HttpWebRequest request, string dralelinIdentifier, FileProgressChangedEventArgs progressInfo)
    {
        try
        {
            // Holen des Request steams 
            stream.Position = 0;
            // Captured once for the time-left estimate; the stream is assumed not to grow during
            // the upload.
            long length = stream.Length;
            using (Stream requeststream = request.GetRequestStream())
            {
                byte[] buffer = new byte[BufferSize];

                int read;
                long bytesCompleted = 0;
                DateTime start = DateTime.UtcNow;
                var lastTime = start;
                var readSinceLastBandwidthMeasure = 0L;
                do
                {
                    // No separate end-of-stream check is needed: the final pass reads 0, writes
                    // nothing and ends the loop.
                    read = stream.Read(buffer, 0, buffer.Length);
                    // Send the data via the request
                    if (read > 0)
                        requeststream.Write(buffer, 0, read);

                    bytesCompleted += read;

                    if (progressInfo != null)
                        progressInfo.BytesCompleted = bytesCompleted;

                    // Raised on every chunk, unlike the download loop, which throttles to about
                    // 100 ms; with a null progressInfo, handlers receive null args.
                    RaiseFileProgressChangedEvent(progressInfo);
                    readSinceLastBandwidthMeasure += read;

                    // Measured in real seconds here, unlike the millisecond Stopwatch value in the
                    // download loop.
                    var now = DateTime.UtcNow;
                    var elapsedSeconds = now.Subtract(lastTime).TotalSeconds;
                    // Once more than a second has passed since the last measurement, speed and
                    // time left are refreshed and a second event is raised for the same chunk.
                    if (progressInfo != null && elapsedSeconds > 1.0 && bytesCompleted > 0)
                    {
                        // Same extrapolation as for downloads. Example: length 5000000, 1000000
                        // sent after 2 s gives 4000000 * 2 / 1000000 = 8 seconds left.
                        var seconds = (length - bytesCompleted) * (now - start).TotalSeconds / bytesCompleted;

                        // Example: 300000 bytes over 1.2 s gives ceil(250000) = 250000 bytes per
                        // second.
                        progressInfo.SpeedInBytesPerSecond = (int)Math.Ceiling(readSinceLastBandwidthMeasure / elapsedSeconds);
                        progressInfo.TimeLeft = TimeSpan.FromSeconds(seconds);
                        readSinceLastBandwidthMeasure = 0;
                        lastTime = now;

                        RaiseFileProgressChangedEvent(progressInfo);
                    }

                    // Checked after the chunk has been written, so an abort returns false with
                    // part of the body already sent; the using block still disposes the request
                    // stream.
                    if (abort)
                        return false;
                } while (read > 0);
            }

            return true;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "SendFileDataStream: Error sending " + dralelinIdentifier);
            return false;
        }
        finally
        {
            // Forces a full collection after every upload, successful or not.
            GC.Collect();
        }
    }

    /// <summary>
    /// Invokes the delegate directly with the concrete args type; NotifyProgress raises the same
    /// event through the Raise extension with a different args type.
    /// </summary>
    private void RaiseFileProgressChangedEvent(FileProgressChangedEventArgs eventArgs)
    {
        if (ProgressChanged != null)
            ProgressChanged(this, eventArgs);
    }

    /// <summary>
    /// Only inspects the TYPE header; a normal response's body is left unread so the caller can
    /// still consume it. Only a FEHLER type reads the body and always throws.
    /// </summary>
    private static void CheckResponse(WebResponse response)
    {
        // Case-insensitive match, so "fehler" and "FEHLER" both count as a server error.
        if (string.Equals(response.Headers.Get("TYPE"), "FEHLER", StringComparison.OrdinalIgnoreCase))
        {
            XmlDocument xmlDoc = new XmlDocument();
            using (Stream s = response.GetResponseStream())
                xmlDoc.Load(s);

            XmlNamespaceManager manager = new XmlNamespaceManager(xmlDoc.NameTable);
            if (xmlDoc.DocumentElement != null)
            {
                // Maps the prefix to whatever namespace the root element uses, so the XPath
                // matches Fehler elements in that namespace.
                manager.AddNamespace("dralelin", xmlDoc.DocumentElement.NamespaceURI);
                XmlNode error = xmlDoc.SelectSingleNode("//dralelin:Fehler/@beschreibung", manager);
                if (error != null)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, "Fehler: {0}", error.Value);
                    Log.Error(message);
                    throw new Exception(message);
                }
            }

            // Fallback when the error XML has no root or no Fehler/@beschreibung: the whole
            // document text becomes the message.
            throw new Exception("Fehler: " + xmlDoc.OuterXml);
        }

        // Reached only for non-error responses.
        Log.Info("Response Type:" + response.Headers.Get("TYPE"));
    }

    /// <summary>
    /// Throws when there is no root element or a Fehler element is present. Otherwise each File
    /// element becomes one ImportFileInfo in document order; an empty list is a valid result.
    /// </summary>
    private static IList<ImportFileInfo> ParseFileListXml(XmlDocument fileListXml)
    {
        if (fileListXml.DocumentElement == null)
            throw new Exception("Fehlerhafte Dateiliste empfangen: " + fileListXml.OuterXml);

        XmlNamespaceManager manager = new XmlNamespaceManager(fileListXml.NameTable);
        // File elements are looked up in the root element's namespace, so they must share it with
        // the root.
        manager.AddNamespace("dralelin", fileListXml.DocumentElement.NamespaceURI);
        XmlNode error = fileListXml.SelectSingleNode("//dralelin:Fehler/@beschreibung", manager);
        if (error != null)
        {
            string message = "Fehler: " + error.Value;
            Log.Error(message);
            throw new Exception(message);
        }

        var updateFileInfos = new List<ImportFileInfo>();
        XmlNodeList files = fileListXml.SelectNodes("//dralelin:File", manager);
        if (files != null)
        {
            foreach (XmlNode node in files)
            {
                try
                {
                    // A missing name, md5, size or request attribute makes the indexer return
                    // null, the .Value access throws, and the catch skips only that entry.
                    var name = node.Attributes["name"].Value;
                    var md5 = node.Attributes["md5"].Value;
                    var size = node.Attributes["size"].Value;
                    var request = node.Attributes["request"].Value;
                    // Extension and file version are optional and stay null when absent.
                    var extension = node.Attributes["extension"] == null ? null : node.Attributes["extension"].Value;
                    var fileVersion = node.Attributes["fileversion"] == null ? null : node.Attributes["fileversion"].Value;

                    updateFileInfos.Add(new ImportFileInfo(name, md5, size, request, extension, fileVersion));
                }
                catch (Exception ex)
                {
                    // A bad entry is logged and skipped, so the list can be shorter than the
                    // number of File elements.
                    Log.Error("Error reading filelist entry", ex);
                }
            }
        }

        return updateFileInfos;
    }

    /// <summary>
    /// Fetches and loads the file list. WebExceptions are only warnings since they mostly mean no
    /// connection, while other failures are errors; both are rethrown wrapped with the request URI
    /// appended.
    /// </summary>
    private static XmlDocument GetFileListXml(HttpWebRequest request)
    {
        try
        {
            using (WebResponse response = request.GetResponse())
            {
                CheckResponse(response);

                XmlDocument xmlDoc = new XmlDocument();
                using (Stream s = response.GetResponseStream())
                    xmlDoc.Load(s);

                return xmlDoc;
            }
        }
        catch (Exception ex)
        {
            string errorDescription = "Anforderung der Dateiliste fehlgeschlagen: " + ex.GetFullMessage(null);
            if (request != null) errorDescription += ": " + request.RequestUri;

            // Only the log level differs; both cases are rethrown below.
            if (ex is WebException)
                Log.Warn(errorDescription);
            else
                Log.Error(errorDescription, ex);

            throw new Exception(errorDescription, ex);
        }
    }

    /// <summary>
    /// Yields "&lt;url&gt;/?WAPID=&lt;serial&gt;&amp;FILE=FILELISTE" as a GET with the standard
    /// update headers; failures are rethrown wrapped.
    /// </summary>
    private HttpWebRequest CreateGetFileListRequest()
    {
        // This local shadows the url field; only the local is used below.
        string url = GetRequestUrlWithSerial() + "&FILE=FILELISTE";

        try
        {
            HttpWebRequest request = CreateUpdateRequest(url);

            return request;
        }
        catch (Exception ex)
        {
            string errorDescription = "CreateGetFileListRequest: Erzeugung der Anfrage fehlgeschlagen:" + url;
            Log.Error(errorDescription, ex);
            throw new Exception(errorDescription, ex);
        }
    }

    /// <summary>
    /// Full files use "&lt;url&gt;/?WAPID=&lt;serial&gt;&amp;FILE=&lt;Request&gt;". Delta files
    /// instead go to the REST delta endpoint, which can return null on failure.
    /// </summary>
    private HttpWebRequest CreateGetUpdateFileRequest(ImportFileInfo updateFileInfo)
    {
        var url = $"{GetRequestUrlWithSerial()}&FILE={updateFileInfo.Request}";

        try
        {
            // The query URL is built before this check only so the catch can name it in its
            // message; the delta branch does not use it.
            if (updateFileInfo.IsDelta)
            {
                return GetDeltaUpdateRequest(this.url, updateFileInfo.DeltaVersionsnummer, updateFileInfo.Request);
            }

            return CreateUpdateRequest(url);
        }
        catch (Exception ex)
        {
            string errorDescription = "CreateGetFileRequest: Erzeugung der Anfrage fehlgeschlagen:" + url;
            Log.Error(errorDescription, ex);
            throw new Exception(errorDescription, ex);
        }
    }

    /// <summary>
    /// Builds an update-channel request for the bare serial URL, without a FILE or SYSREQUEST
    /// parameter.
    /// </summary>
    private HttpWebRequest CreateDralelinRequest()
    {
        string url = GetRequestUrlWithSerial();

        try
        {
            HttpWebRequest request = CreateUpdateRequest(url);

            return request;
        }
        catch (Exception ex)
        {
            string errorDescription = "CreateGetFileRequest: Erzeugung der Anfrage fehlgeschlagen:" + url;
            Log.Error(errorDescription, ex);
            throw new Exception(errorDescription, ex);
        }
    }

    /// <summary> 
    /// Creates a request for downloading a single file
    /// not to app directory but to the given folder path
    /// </summary>
    /// <param name="fileName">
    /// File name
    /// </param>
    /// <param name="moduleName">
    /// Module Name
    /// </param>
    /// <returns>
    /// Web request
    /// </returns>
    private HttpWebRequest CreateSingleFileRequest(string fileName, string moduleName)
    {
        // Logs with the text "Loginrequest failed" although this builds a file request; it returns
        // null on failure.
        try
        {
            // The file name is put into the query unescaped, so names with "&", "#" or spaces
            // change the URL; the id header carries the same value.
            HttpWebRequest request =
                CreateRequest(url + "/" + moduleName + "?id=" + fileName);

            WebHeaderCollection header = request.Headers;
            header.Add("id", fileName);
            header.Add("Api", "DralelinRest");
            request.Method = "Get";
            request.ContentLength = 0;
            request.Timeout = Timeout;

            return request;
        }
        catch (Exception ex)
        {
            Log.Error("Loginrequest failed", ex);
            return null;
        }
    }
    /// <summary> Anfordern des UpadateRequests (WebRequest) </summary>
    /// <returns> WebRequest </returns>
    public HttpWebRequest CreateCancelDownloadRequest()
    {
        // Returns the request without sending it; the caller must call GetResponse for the cancel
        // to reach the server.
        string url = GetRequestUrlWithSerial() + "&SYSREQUEST=CANCEL";

        try
        {
            HttpWebRequest request = CreateUpdateRequest(url);
            request.Method = "GET";

            return request;
        }
        catch (Exception ex)
        {
            string errorDescription = "CreateCancelDownloadRequest: Erzeugung der Anfrage fehlgeschlagen:" + url;
            Log.Error(errorDescription, ex);
            throw new Exception(errorDescription, ex);
        }
    }

    /// <summary> Creates a register request to verify the device </summary>
    /// <param name="pin"> PIN </param>
    /// <returns> </returns>
    public HttpWebRequest CreateRegisterDeviceRequest(string pin)
    {
        // Appends "&REGISTER=MTRegister" directly to the configured URL, without the "/?WAPID="
        // part used elsewhere; the serial and PIN travel as headers.
        var url = this.url + "&REGISTER=MTRegister";

        try
        {
            HttpWebRequest request = CreateRequest(url);

            var header = request.Headers;
            header.Set("SERIAL", serialNumber);
            header.Set("PIN", pin);

            return request;
        }
        catch (Exception ex)
        {
            string errorDescription = "CreateRegisterDeviceRequest: Anfrage fehlgeschlagen" + url;
            Log.Error(errorDescription, ex);
            throw new Exception(errorDescription, ex);
        }
    }

    /// <summary>
    /// Base for all query-style update URLs; the serial is inserted without escaping.
    /// </summary>
    private string GetRequestUrlWithSerial()
    {
        return url + "/?WAPID=" + serialNumber;
    }

    /// <summary>
    /// Common setup for the update channel: no proxy, the shared timeouts, optional NTLM
    /// credentials, and a fixed set of identification headers on every request.
    /// </summary>
    private HttpWebRequest CreateUpdateRequest(string requestUrl)
    {
        HttpWebRequest request = CreateRequest(requestUrl);
        // Clears the proxy unconditionally, overriding what CreateRequest chose from disableProxy.
        request.Proxy = null;
        request.Timeout = Timeout;
        request.ReadWriteTimeout = Timeout;

        // The credential is registered for this exact URI and only for the NTLM scheme, so the
        // server must challenge with NTLM for it to be sent.
        if (NetworkCredentials != null)
        {
            CredentialCache credCache = new CredentialCache();
            credCache.Add(new Uri(requestUrl), "NTLM", NetworkCredentials);
            request.Credentials = credCache;
        }

        // The app version fills both version headers and the serial fills both ID headers, so
        // every server-side field name finds the same value.
        WebHeaderCollection header = request.Headers;
        header.Set("MKBVERSION", VersionString);
        header.Set("MTVERSION", VersionString);
        header.Set("WAPID", serialNumber);
        header.Set("GID", serialNumber);
        header.Set("MTTYP", appName);
        // Local time in invariant format, for example "MM/dd/yyyy HH:mm:ss"; no time zone is sent.
        header.Set("TIME", DateTime.Now.ToString(CultureInfo.InvariantCulture));
        header.Set("ACCOUNTNAME", userName);
        header.Set("PLATFORM", GetPlatformString());
        // Computed on every request, so the header follows changes in connectivity between calls.
        header.Set("ConnectionType", IsConnectedWifi() ? "LAN" : "WAN");

        return request;
    }
    
    /// <summary>
    /// Checks if device is wifi connected
    /// also used in Logon Page to define LAN to transmit data directly to server
    /// In all cases where wifi is not available but dralelin server is reached we need to use a webbased connection
    /// </summary>
    /// <returns></returns>
    public bool IsConnectedWifi()
    {
        // Uses MAUI Connectivity; true whenever Wi-Fi is among the active profiles, even if other
        // profiles are active as well.
        var profiles = Connectivity.Current.ConnectionProfiles;
        return profiles.Contains(ConnectionProfile.WiFi);
    }

    /// <summary>
    /// Requests a delta by name and optional version number through headers on the REST delta path;
    /// a missing version simply omits the Version header.
    /// </summary>
    private HttpWebRequest GetDeltaUpdateRequest(string requestUrl, int? deltaVersionsnummer, string requestName)
    {
        try
        {
            HttpWebRequest request = CreateRequest(requestUrl + "/Delta/GetDeltaByRequestAndVersion");

            var header = request.Headers;
            // Invariant formatting keeps the number free of culture-specific digit grouping.
            if (deltaVersionsnummer.HasValue)
            {
                header.Add("Version", deltaVersionsnummer.Value.ToString(CultureInfo.InvariantCulture));
            }

            header.Add("Api", "DralelinRest");
            header.Add("Request", requestName);
            request.Method = "Get";
            request.Timeout = Timeout;
            return request;
        }
        catch (Exception ex)
        {
            Log.Error("Delta Request failed" + ex.Message);
            return null;
        }
    }


    /// <summary>
    /// Single-step form: reports progress 0 of 1 under the given name.
    /// </summary>
    public void NotifyProgress(string name)
    {
        NotifyProgress(name, 0, 1);
    }
    /// <summary>
    /// Raises ProgressChanged with a generic ProgressChangedEventArgs, so handlers may receive this
    /// type or FileProgressChangedEventArgs from the transfer loops.
    /// </summary>
    public void NotifyProgress(string name, int progress, int maximumProgress)
    {
        ProgressChanged?.Raise(this, new Prinevik.Mobile.Notifier.ProgressChangedEventArgs(name, progress, maximumProgress));
    }

    /// <summary>
    /// The ?. operator makes this a no-op when no handler is attached.
    /// </summary>
    public void NotifyError(string message, Exception ex)
    {
        ErrorOccurred?.Raise(this, new Briraria.ErrorEventHandler(message, ex));
    }

    /// <summary>
    /// Required function to adapt method in Sharedlib to SharedApp
    /// </summary>
    private string GetPlatformString()
    {
        // Feeds the PLATFORM header; an enum value outside the four named ones yields an empty
        // header value.
        switch (platform)
        {
            case Platform.Windows:
                return "Windows";
            case Platform.WinCE:
                return "WinCE";
            case Platform.Android:
                return "Android";
            case Platform.iOS:
                return "iOS";
            default:
                return string.Empty;
        }
    }

    public event EventHandler<Briraria.ErrorEventHandler> ErrorOccurred;

    /// <summary>
    /// Shared by download, upload and NotifyProgress events; handlers run on the thread doing the
    /// transfer.
    /// </summary>
    public event Briraria.RelaxedEventHandler<IProgressChangedEventArgs> ProgressChanged;

    /// <summary>
    /// Raised only by ChangePasswortViaDralelin, and only when the server reports success.
    /// </summary>
    public event EventHandler PasswordSuccessfullyChanged;

    /// <summary>
    /// Milliseconds; 60000 by default.
    /// </summary>
    public int Timeout { get; set; }

    /// <summary>
    /// Bytes per chunk for both downloads and uploads; a new buffer of this size is allocated per
    /// transfer.
    /// </summary>
    public int BufferSize { get; set; }

    /// <summary>
    /// Defaults to the system temp path; changing it affects only later update downloads.
    /// </summary>
    public DirectoryInfo TempDirectory { get; set; }

    /// <summary>
    /// Verison information of the running APP
    /// </summary>
    public string VersionString { get; set; }

    /// <summary>
    /// When set, CreateUpdateRequest attaches it for NTLM; the REST-style requests do not use it.
    /// </summary>
    public NetworkCredential NetworkCredentials { get; set; }

    /// <summary>
    /// Off by default; when set and paths is available, each upload is first copied to the
    /// UpdateSentData folder.
    /// </summary>
    public bool SaveSentDataToFileSystem { get; set; }

    /// <summary>
    /// Meaningful only after LogInViaDralelin; true only when the server answered "truetrue".
    /// </summary>
    public bool PasswordChangeRequired { get; set; }
    #endregion

    /// <summary>
    /// The cast to HttpWebRequest throws for URIs that WebRequest.Create does not map to HTTP, for
    /// example a "file:" URI.
    /// </summary>
    private HttpWebRequest CreateRequest(string uri)
    {
        var webRequest = (HttpWebRequest)WebRequest.Create(uri);
        // Clearing Proxy bypasses any system proxy for this request only; otherwise the default
        // proxy settings apply.
        if (disableProxy)
            webRequest.Proxy = null;
        return webRequest;
    }
}
