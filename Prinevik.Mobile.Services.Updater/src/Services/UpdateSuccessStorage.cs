/*
 * Stores when the last update succeeded, in a small text file under the data meta path
 * "UpdateSuccess". MarkSuccess writes a version line and then the current local time. ReadSuccess
 * parses both back. Both methods log and swallow exceptions, so a failed write goes unnoticed and
 * a failed read returns null.
 */
using System;
using System.Globalization;
using System.IO;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.Mobile.Extensions;

namespace Prinevik.Mobile.Services.Updater.Services;

public sealed class UpdateSuccessStorage
{
    private static readonly ILog Log = LogManager.GetLog(typeof(UpdateSuccessStorage));

    private readonly string path;

    public UpdateSuccessStorage(IDataPaths paths)
    {
        path = paths.GetDataMeta("UpdateSuccess");
    }

    public void MarkSuccess()
    {
        try
        {
            var dirPath = Path.GetDirectoryName(path);
            // Creates the parent folder if it is missing, so File.Create does not fail on a first
            // run.
            Directory.CreateDirectory(dirPath);

            using (var os = File.Create(path))
            using (var writer = new StreamWriter(os))
            {
                writer.WriteLine(1); // file version

                // The time is written with the invariant culture so it parses back the same way in
                // ReadSuccess. The default format has no fractions of a second.
                string date = DateTime.Now.ToString(CultureInfo.InvariantCulture);
                writer.WriteLine(date);
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error writing update success date", ex);
        }
    }

    public DateTime? ReadSuccess()
    {
        try
        {
            if (File.Exists(path))
            {
                using (var s = File.OpenRead(path))
                using (var reader = new StreamReader(s))
                {
                    int version = int.Parse(reader.ReadLine());
                    Assert.That(version == 1, "file version must be 1");

                    string date = reader.ReadLine();
                    return DateTime.Parse(date, CultureInfo.InvariantCulture);
                }
            }

            // A file that has never been written means no recorded success.
            return null;
        }
        catch (Exception ex)
        {
            Log.Error("Error reading update success date", ex);

            return null;
        }
    }
}
