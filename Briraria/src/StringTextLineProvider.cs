/*
 * Yields the lines of an in-memory string one at a time, splitting on \r, \n or \r\n and dropping
 * the terminators.
 */
namespace Briraria;

public class StringTextLineProvider : ITextLineProvider {
    private readonly string source;

    public StringTextLineProvider(string source) {
        this.source = source;
    }

    public IEnumerable<string> GetLines() {
        using var sr = new StringReader(source);
        while (sr.ReadLine() is { } line) {
            yield return line;
        }
    }
}
