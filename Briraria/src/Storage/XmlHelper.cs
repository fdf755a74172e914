/*
 * Serializes and deserializes objects with XmlSerializer to files, byte arrays or streams. It
 * reuses one cached serializer per type through XmlSerializerInstanceHolder<T>. File serialization
 * replaces any existing file.
 */
using System.Xml;
using Briraria.Diagnostics;

namespace Briraria.Storage;

public static class XmlHelper
{
    public static void Serialize<T>(string path, T obj)
    {
        using var writer = File.Open(path, FileMode.Create, FileAccess.Write);

        SerializeToStream(writer, obj);
    }

    public static byte[] SerializeToBinary<T>(T? obj)
    {
        using var stream = new MemoryStream();

        SerializeToStream(stream, obj);

        return stream.ToArray();
    }

    public static void SerializeToStream<T>(Stream stream, T? obj)
    {
        var serializer = XmlSerializerInstanceHolder<T>.Serializer;

        serializer.Serialize(stream, obj);
    }

    public static T Deserialize<T>(string path)
    {
        using var reader = XmlReader.Create(path);

        return Deserialize<T>(reader);
    }

    public static T Deserialize<T>(string path, XmlReaderSettings readerSettings)
    {
        using var reader = XmlReader.Create(path, readerSettings);

        return Deserialize<T>(reader);
    }

    private static T Deserialize<T>(XmlReader reader)
    {
        var serializer = XmlSerializerInstanceHolder<T>.Serializer;

        return (T)serializer.Deserialize(reader);
    }

    public static T? TryDeserialize<T>(string path, Func<Exception, T?> defaultFactory)
    {
        Assert.NotNull(defaultFactory);

        try
        {
            return Deserialize<T>(path);
        }
        catch (Exception exception)
        {
            // Any failure, including a missing file, malformed XML or a serializer error, is
            // handed to defaultFactory, and its result is returned instead.
            return defaultFactory(exception);
        }
    }
}
