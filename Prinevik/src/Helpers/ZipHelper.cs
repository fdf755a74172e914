using System.IO.Compression;
using Prinevik.Services.Interfaces;

namespace Prinevik.Helpers;

public static class ZipHelper
{
    /// <summary>
    /// Extracts the archive into the target folder, overwriting files there, and reports each entry
    /// done as file progress. A broken archive throws.
    /// </summary>
    public static bool UnzipFile(string zipFilePath, string targetDir, IFileProgress fileProgress)
    {
        using var archive = ZipFile.OpenRead(zipFilePath);
        int extracted = 0;
        foreach (var entry in archive.Entries)
        {
            string target = Path.Combine(targetDir, entry.FullName);
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            if (entry.Name.Length > 0)
            {
                entry.ExtractToFile(target, true);
            }

            fileProgress.FileProgress = ++extracted * 100d / archive.Entries.Count;
        }

        return true;
    }
}
