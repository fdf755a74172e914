/*
 * Declares conversion of an object to CSV text.
 */
namespace Briraria.Storage;

public interface ICsvConvertible
{
    string ToCsv();
}
