using Briraria;
using Prinevik.Models;

namespace Prinevik.Services.Interfaces;

/// <summary>
/// Progress of a file job: FileProgress is the current file's part in percent (0 to 100).
/// </summary>
public interface IFileProgress
{
    event RelaxedEventHandler<UpdaterPopupContent> UpdateInfoChanged;

    double FileProgress { get; set; }
}
