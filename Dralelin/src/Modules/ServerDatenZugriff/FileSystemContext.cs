/*
 * Carries one integer setting, TopFilesCount, which defaults to zero.
 */
namespace Dralelin.Modules.ServerDatenZugriff;

public sealed class FileSystemContext
{
    public int TopFilesCount { get; set; }
}
