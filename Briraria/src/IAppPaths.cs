/*
 * Declares the application folder and a path lookup for a given file name.
 */
namespace Briraria;

public interface IAppPaths
{
    string AppFolder { get; }
    string GetAppFilePath(string fileName);
}
