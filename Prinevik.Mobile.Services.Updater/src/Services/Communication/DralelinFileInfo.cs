using System.IO;
using Prinevik.DralelinConnection;

namespace Prinevik.Mobile.Services.Updater.Services.Communication;

/// <summary>
/// Wraps a FileInfo so that moving a downloaded file goes through Briraria.FileHelper instead of
/// FileInfo.MoveTo.
/// </summary>
public class DralelinFileInfo : IDralelinFileInfo
{
    private readonly FileInfo fileInfo;

    public DralelinFileInfo(FileInfo fileInfo)
    {
        this.fileInfo = fileInfo;
    }

    public void MoveTo(string destination)
    {
        Briraria.FileHelper.Move(fileInfo.FullName, destination);
    }
}
