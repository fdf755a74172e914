/*
 * Copies the whole content of an input stream to an output, no matter where the input was
 * positioned, then restores that position. The input must be seekable. The output is written from
 * its own current position and left where the writing ends.
 */
namespace Briraria.Storage;

public static class IOHelper
{
    public static void CopyStream(Stream input, Stream output)
    {
        if (input is null) throw new ArgumentNullException(nameof(input));
        if (output is null) throw new ArgumentNullException(nameof(output));

        var oldStreamPosition = input.Position;

        input.Position = 0;

        ActuallyCopyStream(input, output);

        input.Position = oldStreamPosition;
    }

    private static void ActuallyCopyStream(Stream input, Stream output)
    {
        // The buffer is at most 32 KB and never larger than the input. An empty input therefore
        // gets a zero-length buffer, Read returns 0 at once and nothing is written.
        var buffer = new byte[Math.Min(input.Length, 32768)];
        int read;

        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, read);
        }
    }
}
