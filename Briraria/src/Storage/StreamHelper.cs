using System.Runtime.CompilerServices;
using Briraria.Diagnostics;

namespace Briraria.Storage;

/// <summary>
/// Stream copy helpers.
/// </summary>
public static class StreamHelper
{
    /// <summary>
    /// Copies the <paramref name="source"/> from its current position to the <paramref name="target"/>.
    /// </summary>
    /// <param name="source">The source stream.</param>
    /// <param name="target">The target stream.</param>
    /// <see cref="CopyAll"/>
    public static void Copy(Stream source, Stream target)
    {
        Assert.NotNull(source);
        Assert.NotNull(target);

        // Uses a 1 KiB buffer and reads until Read returns 0.
        byte[] buffer = new byte[1024];

        int bytesRead;

        while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
        {
            target.Write(buffer, 0, bytesRead);
        }
    }

    /// <summary>
    /// Copies the whole <paramref name="source"/>, starting at its beginning, to the <paramref name="target"/>.
    /// </summary>
    /// <param name="source">The source stream.</param>
    /// <param name="target">The target stream.</param>
    /// <see cref="Copy"/>
    public static void CopyAll(Stream source, Stream target)
    {
        Assert.NotNull(source);
        Assert.NotNull(target);

        // The source must be seekable. Both streams are flushed after copying.
        source.Seek(0, SeekOrigin.Begin);
        source.CopyTo(target);

        source.Flush();
        target.Flush();
    }

    /// <summary>
    /// Reads from the current position onward, not from the start.
    /// </summary>
    public static byte[] ReadAllBytes(Stream stream)
    {
        Assert.NotNull(stream);

        using var memoryStream = new MemoryStream();

        Copy(stream, memoryStream);

        return memoryStream.ToArray();
    }
}
