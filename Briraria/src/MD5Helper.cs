/*
 * Computes MD5 digests of a file, an ASCII string or a byte array. The file and byte-array
 * variants return Base64 text, and the string variant returns hex.
 */
using System.Security.Cryptography;
using System.Text;

using Briraria.Collections;

namespace Briraria;

public static class MD5Helper
{
    private const int BufferSize = 128 * 1024;
    public static string CalculateFromFile(string filePath)
    {
        // The file is opened for reading with a 128 KiB buffer and shared for reading, so other
        // readers are not blocked while it is hashed.
        using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, BufferSize);
        using var md5 = MD5.Create();
        return Convert.ToBase64String(md5.ComputeHash(fileStream));
    }

    /// <summary>
    /// Gibt die MD5-Summe eines ASCII-Textes in ASCII-Hex zurück.
    /// </summary>
    /// <param name="text">Text</param>
    /// <returns>MD5-Summe von <paramref name="text"/> in ASCII.</returns>
    public static string CalculateTextAsHex(string text)
    {
        using var md5 = MD5.Create();
        // Encoding.ASCII turns non-ASCII characters into '?', so texts that differ only in such
        // characters hash alike.
        return md5.ComputeHash(Encoding.ASCII.GetBytes(text)).ItemsToString("{0:X2}");
    }

    public static string CalculateFromByteArray(byte[] source)
    {
        using var md5 = MD5.Create();
        return Convert.ToBase64String(md5.ComputeHash(source, 0, source.Length));
    }
}
