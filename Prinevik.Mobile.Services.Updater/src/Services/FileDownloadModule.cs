/*
 * Downloads an update file through the RPC client into a local file and checks its MD5 while
 * streaming. DownloadFile runs the work on a worker thread: GetTempFilePath picks the target, the
 * remote stream is opened, and WriteBufferToFile copies it in chunks, reporting progress and
 * comparing the hash. Any exception, including a hash mismatch, deletes the partial file and
 * returns null.
 */
using Dralelin.Communication;
using Briraria.Collections;
using Briraria.Diagnostics;
using Prinevik.DralelinConnection;
using Prinevik.Mobile.Services.Interfaces;
using Prinevik.Mobile.Services.Updater.Services.Communication;
using Prinevik;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services.Updater.Services;

public sealed class FileDownloadModule : UpdaterRpcModule
{
	static readonly ILog Log = LogManager.GetLog(typeof(FileDownloadModule));

	readonly DirectoryInfo tempDirectory;
	readonly int bufferSize = 81920; //80KB

	public FileDownloadModule(IDralelinRpcClient dralelinRpcClient, string appName, string appVersion, string updateDir, ISystemInfo systemInfo, IDataProvider dataProvider, IAppConfig appConfig)
		: base(dralelinRpcClient, appName, appVersion, systemInfo, dataProvider, appConfig)
    {
		// A null update directory falls back to the system temp directory.
		updateDir ??= Path.GetTempPath();
        this.tempDirectory = new DirectoryInfo(updateDir);
	}

	public async Task<IDralelinFileInfo?> DownloadFile(ImportFileInfo updateFileInfo, RpcDownloadProgressTracker tracker, MobileUpdater updater)
	{
		// Declared outside the try so the catch block can delete whatever file was created.
		string tempFilePath = string.Empty;
		return await Task.Run(async () =>
		{
			try
			{
				tempFilePath = GetTempFilePath(updateFileInfo);

				NameValueCollection headers = await GetBaseHeaders();
				using FileStream writeStream = new(tempFilePath, FileMode.Create, FileAccess.Write);
				FastMultiMap<string, string>? responseHeaders = null;
				using var downloadStream = Client.Download<string>(DralelinModule.Updater, "DownloadFileStream", headers, updateFileInfo.Request, out responseHeaders, 1000);

				WriteBufferToFile(downloadStream, writeStream, tracker, updateFileInfo.DralelinMD5, updater);
				return new DralelinFileInfo(new FileInfo(tempFilePath));
			}
			catch (Exception ex)
			{
				// Download was corrupted => remove temp file
				if (File.Exists(tempFilePath)) File.Delete(tempFilePath);
				Log.Error($"Fehler beim Laden der Datei {updateFileInfo.Name}:", ex);
				return null;
			}
		});
	}

	private void WriteBufferToFile(Stream downloadStream, FileStream writeStream, RpcDownloadProgressTracker tracker, String givenMd5, MobileUpdater updater)
	{
		byte[] bytes = new byte[bufferSize];
		tracker.Start();

		using MD5 md5 = MD5.Create();
		int len;
		do
		{
			// Read returns 0 only at end of stream; only positive counts feed the hash and the
			// progress tracker.
			len = downloadStream.Read(bytes, 0, bytes.Length);
			writeStream.Write(bytes, 0, len);
			if (len > 0)
			{
				md5.TransformBlock(bytes, 0, len, bytes, 0);
				tracker.Update(len, updater);
			}
		}
		while (len > 0);

		// Finishing with an empty block is required before md5.Hash can be read.
		md5.TransformFinalBlock(bytes, 0, 0);
		var hash = md5.Hash;
		// The expected value must be Base64 (not hex), compared case-sensitively.
		String fileMd5 = Convert.ToBase64String(hash!)!;

		if (!string.Equals(givenMd5, fileMd5, StringComparison.Ordinal))
		{
			throw new Exception("Empfangene Datei weicht von erwarteter Datei ab.");
		}

		// Reached only on a matching hash; on mismatch the tracker is left running.
		tracker.Stop();
		updater.RemainingTimeTracker = string.Empty;
	}

	private string GetTempFilePath(ImportFileInfo updateFileInfo)
	{
		if (!this.tempDirectory.Exists)
		{
			this.tempDirectory.Create();
		}

		// For Name "app.apk" this gives "app.apk.update" in the directory; FileMode.Create
		// overwrites an earlier copy.
		return Path.Combine(this.tempDirectory.FullName, updateFileInfo.Name + ".update");
	}

}
