/*
 * Converts between hexadecimal text and bytes: parsing pairs of hex digits, printing bytes as
 * upper-case two-digit hex with an optional separator, and showing Base64 data as separated hex.
 */
using System.Text;

using Briraria.Diagnostics;

namespace Briraria;

public static class Hex
{
    public static byte[] StringToByteArray(string? hexText)
    {
        if (string.IsNullOrEmpty(hexText))
            return [];

        // Each byte needs exactly two digits, so an odd length is rejected.
        if (hexText.Length % 2 != 0)
            throw new ArgumentException("String must have an even length", nameof(hexText));

        byte[] bytes = new byte[hexText.Length / 2];
        for (int i = 0; i < hexText.Length; i += 2)
        {
            // Digits i and i+1 fill byte i/2, so "0AFF" gives 0x0A and 0xFF. A non-hex pair makes
            // Convert.ToByte throw.
            bytes[i / 2] = Convert.ToByte(hexText.Substring(i, 2), 16);
        }

        return bytes;
    }

    public static string ByteArrayToString(byte[]? hexData, string? seperator = null)
    {
        if (hexData is null)
            return string.Empty;

        StringBuilder sb = new(hexData.Length * 2);
        var culture = System.Globalization.CultureInfo.InvariantCulture;
        if (seperator != null)
        {
            for (int i = 0; i < hexData.Length; i++)
            {
                // The separator goes only between bytes, so {1, 171} with ":" gives "01:AB".
                if (i > 0)
                    sb.Append(seperator);
                sb.Append(hexData[i].ToString("X2", culture));
            }
        }
        else
        {
            for (int i = 0; i < hexData.Length; i++)
            {
                sb.Append(hexData[i].ToString("X2", culture));
            }
        }

        return sb.ToString();
    }

    public static string Base64ToDisplayHexBytes(string base64Value, string separator = ":")
    {
        Assert.NotNullOrWhiteSpace(base64Value, nameof(base64Value));
        Assert.NotNull(separator, nameof(separator));

        // Text that is not valid Base64 makes Convert.FromBase64String throw a FormatException.
        return ByteArrayToString(Convert.FromBase64String(base64Value), separator);
    }
}
