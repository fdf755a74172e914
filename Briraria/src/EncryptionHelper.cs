using System.Text;

namespace Briraria;

/// <summary>
/// Symmetric XOR with a single byte: applying it twice with the same value gives back the original
/// text.
/// </summary>
public static class EncryptionHelper
{
    /// <summary>
    /// Liest den Inhalt einer Datei, xort jedes Zeichen mit dem angegebenen Wert, 
    /// konvertiert diese in ASCII und gibt dann einen MemoryStream mit den ASCII-Bytes zurück.
    /// </summary>
    /// <param name="filePath">Pfad zur zu verarbeitenden Datei</param>
    /// <param name="encoding">Encoding zum einlesen der Datei.</param>
    /// <param name="xorValue">Wert, mit dem jedes gelesene Zeichen geXort wird.</param>
    /// <returns>ASCII-Bytes der Daten</returns>
    public static Stream XorFile(string filePath, Encoding? encoding = null, byte xorValue = 0b00110010)
    {
        var text = XorText(File.ReadAllText(filePath, encoding ?? Encoding.Default), xorValue);
        // Characters above 127 after the XOR cannot be represented in ASCII and are replaced by
        // the encoder.
        var bytes = Encoding.ASCII.GetBytes(text);
        return new MemoryStream(bytes);
    }

    /// <summary>
    /// Wandelt jedes Zeichen eines Textes um, XOR-Verknupft einem gegebenen Byte,
    /// und kodiert das Ergebnis in ASCII.
    /// </summary>
    /// <param name="text">Eingabewert.</param>
    /// <param name="xorValue">XOR-Byte.</param>
    /// <returns>XOR-verknuepften Text</returns>
    public static string XorText(string text, byte xorValue = 0b00110010)
    {
        if (text == null) throw new ArgumentNullException(nameof(text));

        var xored = new StringBuilder(text.Length);

        foreach (var c in text)
        {
            // Only the low byte of each UTF-16 character is changed; the high byte stays as it is.
            xored.Append((char)(c ^ xorValue));
        }

        return xored.ToString();
    }
}
