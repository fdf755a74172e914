/*
 * Declares the data folder and a path lookup for a given file name.
 */
namespace Briraria;

public interface IDataPaths
{
    string DataFolder { get; }

    string GetDataFilePath(string fileName);
}
