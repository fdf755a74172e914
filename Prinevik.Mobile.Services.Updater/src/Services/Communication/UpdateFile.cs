/*
 * Tracks one downloadable file against local state kept in small text files in the Update data
 * directory: <Name>.md5 holds the content hash and <Request>.version holds the version.
 * DownloadNeeded, which subclasses can override, reports a download when the server MD5 differs
 * from the local one. The local MD5 is read from its text file or, failing that, computed from
 * LocalPath and cached. StoreFileProperties overwrites both files with the server's values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.DralelinConnection;

namespace Prinevik.Mobile.Services.Updater.Services.Communication;

public class UpdateFile
{
    private static readonly ILog Log = LogManager.GetLog(typeof (UpdateFile));
    private readonly IDataPaths paths;

    public ImportFileInfo ImportFileInfo { get; private set; }
    public string LocalPath { get; private set; }
    /// <summary>
    /// Parsed anew on every access; null when the server version is empty or not an integer.
    /// </summary>
    public int? DralelinVersionInt { get { return GetVersionFromString(ImportFileInfo.DralelinVersion); } }

    public string GetLocalMd5()
    {
        // A missing, unreadable or empty .md5 file makes the hash be computed from the local file
        // and written back, so the next call can read it instead.
        var localMd5 = GetStoredFileProperty(GetPropertyFilePath(ImportFileInfo.Name + ".md5"));
        if (localMd5.IsNullOrEmpty())
        {
            localMd5 = MD5Helper.CalculateFromFile(LocalPath);
            StoreMd5(localMd5);
        }
        return localMd5;
    }

    public string GetLocalVersion()
    {
        return GetStoredFileProperty(GetPropertyFilePath(ImportFileInfo.Request + ".version"));
    }

    public bool IsUpToDate()
    {
        // Ordinal comparison, so hashes that differ only in letter case count as different.
        return String.Equals(ImportFileInfo.DralelinMD5, GetLocalMd5(), StringComparison.Ordinal);
    }

    public virtual bool DownloadNeeded(IEnumerable<UpdateFile> availableUpdateFiles)
    {
        return !IsUpToDate();
    }

    #region Construction
    public UpdateFile(IDataPaths paths, ImportFileInfo importFileInfo)
    {
        Assert.NotNull(paths, "paths");
        Assert.NotNull(importFileInfo, "importFileInfo");
        this.paths = paths;
        ImportFileInfo = importFileInfo;
        LocalPath = Path.Combine(this.paths.DataFolder, importFileInfo.Name);
    }

    public void StoreFileProperties()

    {
        // Records the server's values as local state, so a later IsUpToDate compares equal without
        // rehashing the file.
        StoreMd5(ImportFileInfo.DralelinMD5);
        StoreFileProperty(ImportFileInfo.DralelinVersion, ImportFileInfo.Request + ".version");
    }

    private void StoreMd5(string md5)
    {
        StoreFileProperty(md5, ImportFileInfo.Name + ".md5");
    }

    private void StoreFileProperty(string propertyValue, string fileName)
    {
        string fileDir = GetPropertyFilePath(fileName);

        try
        {
            // FileMode.Create truncates an existing property file. Any failure is only logged, so
            // callers cannot tell whether the write happened.
            Directory.CreateDirectory(Path.GetDirectoryName(fileDir));
            using (var sw =
                new StreamWriter(File.Open(fileDir, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                sw.Write(propertyValue);
                Log.Info("StoreFileProperty: Written {0} to {1}", propertyValue, fileDir);
            }
        }
        catch (Exception e)
        {
            Log.Warn(e, "StoreFileProperty: Error writing to {0}", fileDir);
        }
    }
    #endregion

    protected static string GetStoredFileProperty(string propertyFilePath)
    {
        if (File.Exists(propertyFilePath))
        {
            try
            {
                using (var sr = File.OpenText(propertyFilePath))
                {
                    // Trimmed so that trailing newlines or spaces do not break the MD5 comparison
                    // or the integer parsing. Read errors fall through to the null return.
                    var propertyValue = sr.ReadToEnd().Trim();
                    Log.Info("GetStoredFileProperty: {0}: {1}", propertyFilePath, propertyValue);
                    return propertyValue;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "GetStoredFileProperty: Error reading {0}", propertyFilePath);
            }
        }
        else
        {
            Log.Info("GetStoredFileProperty: No local MD5 stored for {0}", propertyFilePath);
        }
        return null;
    }

    protected string GetPropertyFilePath(string fileName)
    {
        return Path.Combine(GetPropertyFileDir(), fileName);
    }


    protected string GetPropertyFileDir()
    {
        return paths.GetDataFilePath("Update");
    }

    protected int? GetVersionFromString(string version)
    {
        try
        {
            // Example: "42" gives 42, while "1.2" or a value beyond Int32 throws, is logged and
            // maps to null.
            return version.IsNullOrEmpty() ? null : (int?)Int32.Parse(version, CultureInfo.InvariantCulture);
        }
        catch
        {
            Log.Info($"GetVersionFromString als Integer für Datei {ImportFileInfo.Name} Version {version} nicht möglich");
            return null;
        }
    }
}
