using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;

namespace Briraria;

public static class FileHelper
{
    /// <summary>
    /// Prüft, ob eine Datei für andere Prozesse gesperrt ist.
    /// </summary>
    /// <param name="filePath">Pfad zur Datei.</param>
    /// <returns>Gibt an, ob die Datei noch immer von ein anderen Prozess verwendet wird.</returns>
    public static bool IsLocked(string filePath)
    {
        // Opening with FileShare.None fails while any other handle is open, which is treated as
        // locked.
        try
        {
            using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                return false;
            }
        }
        catch (IOException)
        {
            // Every IOException counts as locked, including a missing file.
            return true;
        }
    }

    public static bool WaitUntilUnlocked(string filePath, double timeoutAfterMinutes = 2, int retryDelayMilliseconds = 500)
    {
        // A missing file returns false at once without waiting.
        return File.Exists(filePath) && Retry.WithTimeout(() => !IsLocked(filePath), timeoutAfterMinutes, retryDelayMilliseconds);
    }

    /// <summary>
    /// Returns true only if a file existed at the path and was deleted; a null path returns false.
    /// </summary>
    public static bool DeleteIfExist([NotNullWhen(true)] string? path)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
            return true;
        }
        return false;
    }

    public static bool DeleteIfEmpty(string path)
    {
        var file = new FileInfo(path);
        if (file.Exists && file.Length == 0)
        {
            file.Delete();
            return true;
        }
        return false;
    }

    public static string GetFileSizeAsString(long fileSize)
    {
        // The buffer has room for 11 characters; longer formatted text is cut to the buffer size.
        var sb = new StringBuilder(11);
        _ = NativeMethods.StrFormatByteSize(fileSize, sb, sb.Capacity);
        return sb.ToString();
    }

    /// <summary>
    /// Verschiebt eine Datei über zwei beliebige Pfadangaben.
    /// </summary>
    /// <param name="sourcePath">Die zu verschiebene Datei.</param>
    /// <param name="destinationPath">Zielpfad.</param>
    public static void Move(string sourcePath, string destinationPath)
    {
        File.Move(sourcePath, destinationPath);
    }

    /// <summary>
    /// Kopiert ein Verzeichnis über zwei beliebige Pfadangaben.
    /// </summary>
    /// <param name="sourceDir">Verzeichnis zu kopieren.</param>
    /// <param name="destinationDir">Zielverzeichnis.</param>
    /// <param name="recursive">Zeigt an, ob alle Ordner im gefundenen Verzeichnis kopiert werden sollen.</param>
    /// <param name="overwrite">Zeigt an, ob bereits bestehenden Dateien und Verzeichnisse überschrieben werden dürfen.</param>
    /// <exception cref="DirectoryNotFoundException">Das angegebene Verzeichnis konnte nicht gefunden werden.</exception>
    public static void CopyDirectory(string sourceDir, string destinationDir, bool recursive, bool overwrite = false)
    {
        var dir = new DirectoryInfo(sourceDir);
        if (!dir.Exists)
        {
            throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);
        }
        // Subdirectories are read before the target is created, so copying into a folder inside
        // the source does not recurse into the new copy.
        var dirs = dir.GetDirectories();
        Directory.CreateDirectory(destinationDir);

        foreach (var file in dir.GetFiles())
        {
            var targetFilePath = Path.Combine(destinationDir, file.Name);
            // Without overwrite, an existing target file raises an IOException and stops the copy
            // partway.
            file.CopyTo(targetFilePath, overwrite);
        }

        if (recursive)
        {
            foreach (var subDir in dirs)
            {
                var newDestinationDir = Path.Combine(destinationDir, subDir.Name);
                CopyDirectory(subDir.FullName, newDestinationDir, true, overwrite);
            }
        }
    }

    private static class NativeMethods
    {
        [DllImport("Shlwapi.dll", EntryPoint = "StrFormatByteSize", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        public static extern long StrFormatByteSize(long fileSize, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder buffer, int bufferSize);
    }
}
