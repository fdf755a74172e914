using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dralelin.Communication.Standard.Connections.Content;
/// <summary>
///     Der <see cref="ProgressableStreamContent"/>-Klasse, welche von einem <see cref="HttpContent"/>-Objekt erbt.
///     Der Inhalt wird von einem Stream gelesen und der Fortschritt wird an die Delegation übergeben,
///     die bei der Serialisierung des Datenstroms, die in den Stream geschrieben wird, aufgerufen wird.
/// </summary>
public sealed class ProgressableStreamContent : HttpContent
{
    /// <summary>
    /// Used only when no buffer size is given; the connection passes its own 81920-byte
    /// StreamContent in.
    /// </summary>
    private const Int32 DefaultBufferSize = 20480;
    private readonly HttpContent content;
    private readonly Int32 bufferSize;
    private readonly Action<Int64, Int64> progress;

    /// <summary>
    ///     Konstruktor der <see cref="ProgressableStreamContent"/>-Klasse.
    /// </summary>
    /// <param name="content">Der Inhalt, der in den Context geschrieben wird.</param>
    /// <param name="progress">Die Delegation, an welche der Fortschritt übergeben wird.</param>
    public ProgressableStreamContent(HttpContent content, Action<Int64, Int64> progress) : this(content, DefaultBufferSize, progress) { }

    /// <summary>
    ///     Konstruktor der <see cref="ProgressableStreamContent"/>-Klasse.
    /// </summary>
    /// <param name="content">Der Inhalt, der in den Context geschrieben wird.</param>
    /// <param name="bufferSize">Die Puffergröße des Streams.</param>
    /// <param name="progress">Die Delegation, an welche der Fortschritt übergeben wird.</param>
    public ProgressableStreamContent(HttpContent content, Int32 bufferSize, Action<Int64, Int64> progress)
    {
        if (content == null)
            throw new ArgumentNullException(nameof(content));

        if (bufferSize <= 0)
            throw new ArgumentOutOfRangeException(nameof(bufferSize));

        this.content = content;
        this.bufferSize = bufferSize;
        // The progress callback may be null; progress is then not reported.
        this.progress = progress;

        // Copies the inner content's headers such as Content-Type and Content-Length, so the
        // wrapper sends the same ones.
        foreach (var keyValuePair in content.Headers)
            Headers.Add(keyValuePair.Key, keyValuePair.Value);
    }

    /// <inheritdoc />
    protected override Task SerializeToStreamAsync(
            Stream stream,
            TransportContext? context)
    {
        return Task.Run(async () =>
        {
            var buffer = new Byte[bufferSize];
            // The total comes from the inner Content-Length and is 0 when it is unknown; callers
            // must allow for that.
            TryComputeLength(out var size);
            Int64 uploaded = 0;

            using (var inputStream = await content.ReadAsStreamAsync())
            {
                while (true)
                {
                    // Synchronous reads and writes run inside Task.Run, off the caller's thread.
                    var length = inputStream.Read(buffer, 0, buffer.Length);
                    if (length <= 0)
                        break;

                    uploaded += length;
                    // Progress is reported before the chunk is written, so it may run ahead of the
                    // bytes actually sent by one buffer.
                    progress?.Invoke(uploaded, size);

                    stream.Write(buffer, 0, length);
                    // Flushing after each chunk pushes data out at once, so progress stays close
                    // to the real transfer.
                    stream.Flush();
                }
            }

            stream.Flush();
        });
    }

    /// <inheritdoc />
    protected override bool TryComputeLength(out Int64 length)
    {
        // Returns false for an unknown length, reporting length 0, so the request falls back to
        // chunked transfer.
        length = content.Headers.ContentLength.GetValueOrDefault();

        return content.Headers.ContentLength.HasValue;
    }

    /// <inheritdoc />
    protected override void Dispose(Boolean disposing)
    {
        // The wrapper owns the inner content and disposes it, along with the uploaded stream.
        if (disposing)
            content.Dispose();
        base.Dispose(disposing);
    }
}
