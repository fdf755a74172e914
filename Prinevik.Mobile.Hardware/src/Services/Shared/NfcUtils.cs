using System.Text;

namespace Prinevik.Mobile.Hardware.Services.Shared
{
    /// <summary>
    /// Provides utility methods for handling NFC (Near Field Communication) data.
    /// </summary>
    public static class NfcUtils
    {
        /// <summary>
        /// Encodes the specified text into a byte array using UTF-8 encoding.
        /// </summary>
        /// <param name="text">The text to encode.</param>
        /// <returns>A byte array representing the UTF-8 encoded text.</returns>
        public static byte[] EncodeToByteArray(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// Gets the decoded message from the NDEF payload, using the type format and URI to interpret the payload.
        /// </summary>
        public static string GetMessage(NfcNdefRecord? record)
        {
            if (record == null)
            {
                // A null record gives an empty string, not null.
                return string.Empty;
            }
            return GetMessage(record.TypeFormat, record.Payload, record.Uri);
        }

        /// <summary>
        /// Converts a byte array to its hexadecimal string representation.
        /// </summary>
        /// <param name="bytes">The byte array to convert.</param>
        /// <param name="separator">Optional separator to insert between each byte in the hexadecimal string.</param>
        /// <returns>A string representation of the byte array in hexadecimal format.</returns>
        public static string ByteArrayToHexString(byte[]? bytes, string? separator = null)
        {
            // {0x0A, 0xFF} gives "0AFF", or "0A:FF" with separator ":". Null and empty arrays both
            // give an empty string.
            return bytes == null ? string.Empty : string.Join(separator ?? string.Empty, bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Checks if the current platform supports NFC writing functionality.
        /// </summary>
        /// <returns>True if NFC writing is supported, false otherwise.</returns>
        public static bool IsWritingSupported()
        {
            // Always true on every platform.
            return true;
        }

        /// <summary>
        /// Calculates the total size of the payloads of all the NdefRecord elements in a NDEF message.
        /// </summary>
        /// <param name="records">An array of NdefRecord elements.</param>
        /// <returns>The total size of the payloads in bytes.</returns>
        internal static int GetSize(NfcNdefRecord[]? records)
        {
            int size = 0;
            if (records != null && records.Length > 0)
            {
                for (int i = 0; i < records.Length; i++)
                {
                    if (records[i] != null)
                    {
                        // Counts payload bytes only, not record headers, and null entries are
                        // skipped. Payloads of 3 and 5 bytes total 8.
                        size += records[i].Payload.Length;
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// Decode a NDEF record to a string
        /// </summary>
        /// <param name="type">NDEF TypeFormat</param>
        /// <param name="payload">Payload byte array</param>
        /// <param name="uri">Content of a <see cref="NfcNdefRecord"/> with well-known record format containing a URI</param>
        /// <returns>Decoded content of the payload</returns>
        internal static string GetMessage(NFCNdefTypeFormat type, byte[] payload, string? uri)
        {
            // A non-blank URI is returned as is and the payload is not decoded.
            if (!string.IsNullOrWhiteSpace(uri))
            {
                return uri;
            }

            if (type == NFCNdefTypeFormat.WellKnown)
            {
                // The status byte gives the layout of a well-known text record. Bit 7 selects the
                // encoding, and bits 0–5 give the length of the language code that follows. An
                // empty payload throws here.
                byte statusByte = payload[0];
                int isUTF8 = statusByte & 0x80;
                int langLength = statusByte & 0x3F;

                // Bit 7 clear means UTF-8. Set means UTF-16 little-endian, which is what
                // Encoding.Unicode decodes.
                if (isUTF8 == 0)
                {
                    return Encoding.UTF8.GetString(payload, langLength + 1, payload.Length - langLength - 1);
                }
                return Encoding.Unicode.GetString(payload, langLength + 1, payload.Length - langLength - 1);
            }

            // Any other format decodes the whole payload as UTF-8.
            return Encoding.UTF8.GetString(payload, 0, payload.Length);
        }

    }
}
