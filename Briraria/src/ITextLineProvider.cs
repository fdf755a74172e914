/*
 * Declares a source of text lines returned as a sequence of strings.
 */
namespace Briraria;

public interface ITextLineProvider
{
    IEnumerable<String> GetLines();
}
