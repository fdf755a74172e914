/*
 * Decides whether a Sperrlisten update file needs downloading by adding a version check to the
 * base MD5 check. A file whose MD5 already matches is skipped. Otherwise the locally stored
 * KOSESPERRLISTEN version is compared with the version of the available file whose Request is
 * exactly KOSESPERRLISTEN. Both versions are integers parsed from strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.DralelinConnection;

namespace Prinevik.Mobile.Services.Updater.Services.Communication;

public class SperrlistenUpdateFile : UpdateFile
{
    public SperrlistenUpdateFile(IDataPaths paths, ImportFileInfo importFileInfo) : base(paths, importFileInfo)
    {
    }
    public override bool DownloadNeeded(IEnumerable<UpdateFile> availableUpdateFiles)
    {
        if (IsUpToDate())
        {
            return false;
        }

        var localSperrlistenVersion = GetLocalSperrlistenVersion();
        var availableSperrlistenVersion = GetAvailableSperrlistenVersion(availableUpdateFiles);

        // This is a lifted nullable comparison, so if either version is null the result is false
        // and the download goes ahead. Local 7 against available 7 returns false, while local 5
        // against available 7 continues.
        if (localSperrlistenVersion >= availableSperrlistenVersion)
        {
            return false;
        }

        //Zusatzlogik für aufeinanderfolgende Komplettsperrlisten:
        if (ImportFileInfo.Request == "KOSESPERRLISTEN")
        {
            if (localSperrlistenVersion == null)
            {
                return true;
            }

            GetApplicableUpdateFiles(localSperrlistenVersion.Value, availableUpdateFiles);
        }

        return true;
    }

    private static IEnumerable<UpdateFile> GetApplicableUpdateFiles(int localVersion, IEnumerable<UpdateFile> availableUpdateFiles)
    {
        var differentialLists = availableUpdateFiles.Where(f => f.ImportFileInfo.Request.StartsWith("KOSESPERRLISTEN_D", StringComparison.OrdinalIgnoreCase));
        var updateFileLocal = differentialLists.FirstOrDefault(f => f.DralelinVersionInt == localVersion);
        if (updateFileLocal == null)
        {
            //Bei Kartensperrlisten gibt es keine Komplettlisten mehr:
            return null;
        }

        return differentialLists.Where(f => f.DralelinVersionInt >= localVersion);
        
    }

    /// <summary>
    /// Reads the version stored under the fixed name KOSESPERRLISTEN.version, whatever this file's
    /// own Request is; the result is null when that file is absent or its content is not numeric.
    /// </summary>
    private int? GetLocalSperrlistenVersion()
    {
        string version =
            UpdateFile.GetStoredFileProperty(GetPropertyFilePath("KOSESPERRLISTEN.version"));

        return GetVersionFromString(version);
    }

    /// <summary>
    /// Matches Request exactly and case-sensitively; the result is null when no such file exists or
    /// its version does not parse.
    /// </summary>
    private static int? GetAvailableSperrlistenVersion(IEnumerable<UpdateFile> availableUpdateFiles)
    {
        var availableSperrlisteFile = availableUpdateFiles.FirstOrDefault(f => f.ImportFileInfo.Request == "KOSESPERRLISTEN");
        return availableSperrlisteFile?.DralelinVersionInt;
    }
}
