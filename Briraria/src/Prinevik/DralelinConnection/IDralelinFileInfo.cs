/*
 * Declares a fetched file that can be moved to a destination path.
 */
namespace Prinevik.DralelinConnection;

public interface IDralelinFileInfo
{
    void MoveTo(string destination);
}
