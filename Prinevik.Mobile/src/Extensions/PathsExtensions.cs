/*
 * Builds file paths under a named subfolder of the app or data folder; with TerminalPaths and
 * AppFolder "/app", GetAppMeta("a.json") gives "/app/Meta/a.json".
 */
using Briraria;

namespace Prinevik.Mobile.Extensions;

public static class PathsExtensions
{
    public static string GetApp(this IAppPaths paths, string subFolder, string fileName)
    {
        // Path.Combine drops subFolder if fileName is a rooted path.
        return paths.GetAppFilePath(Path.Combine(subFolder, fileName));
    }

    public static string GetData(this IDataPaths paths, string subFolder, string fileName)
    {
        return paths.GetDataFilePath(Path.Combine(subFolder, fileName));
    }

    public static string GetAppMeta(this IAppPaths paths, string fileName) => paths.GetApp("Meta", fileName);

    public static string GetDataMeta(this IDataPaths paths, string fileName) => paths.GetData("Meta", fileName);
}
