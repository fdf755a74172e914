namespace Prinevik.Mobile.Communication;

using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Briraria.Collections;

/// <summary>
/// A response apdu.
/// </summary>
[DataContract]
public sealed class ResponseApdu
{
    /// <summary>
    /// Represents a response with no data (zero length) and a status word
    /// indicating that the request was not sent.
    /// </summary>
    public static readonly ResponseApdu Empty = new ResponseApdu(null);
    private const ushort SuccessStatusCode = 0x9000;

    // This is the set of status codes defined in 7.2.2 of ETSI 102 221.
    private static readonly Dictionary<ushort, string> ResponseCodes = new Dictionary<ushort, string>
        {
            { 0x9000, "Success" }, // According to ISO7816-4:2005 5.6.1.1 (b)
            { 0x6700, "Invalid values for Lc/Le" },
        };

    /// <summary>
    /// Kept so the implicit byte[] conversion returns the raw response. It stays null for Empty and
    /// for any response built from null.
    /// </summary>
    [DataMember]
    private readonly byte[] responseBytes;

    /// <summary>
    /// Gets the data of the response.
    /// </summary>
    [DataMember]
    public byte[] Data { get; private set; }

    /// <summary>
    /// Gets the status of the response.
    /// </summary>
    [DataMember]
    public ushort Status { get; private set; }

    /// <summary>
    /// Gets a value indicating whether the apdu was operation was succesful.
    /// </summary>
    public bool WasSuccessful => Status == SuccessStatusCode;

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseApdu"/> class.
    /// </summary>
    /// <param name="responseBytes">The response in bytes.</param>
    public ResponseApdu(byte[] responseBytes)
    {
        // With no bytes Status stays 0, which is not the success code, so WasSuccessful is false.
        if (responseBytes == null)
        {
            Data = Array.Empty<byte>();
            return;
        }

        this.responseBytes = responseBytes;

        var responseBytesLength = responseBytes.Length;
        // Fewer than two bytes cannot hold a status word, so Status stays 0.
        if (responseBytesLength < 2)
        {
            Data = Array.Empty<byte>();
        }
        else
        {
            // The last two bytes form the status word, first byte high, e.g. 0x90, 0x00 gives
            // 0x9000.
            Status = (ushort)((responseBytes[responseBytesLength - 2] << 8) + responseBytes[responseBytesLength - 1]);
            // Data is filled only on success. For other status words it stays null, which is why
            // ToString checks for null.
            if (Status == SuccessStatusCode)
            {
                // A 5-byte response yields 3 data bytes.
                Data = new byte[responseBytesLength - 2];
                Array.Copy(responseBytes, 0, Data, 0, Data.Length);
            }
        }
    }

    /// <summary>
    /// implicitly converts a response to a byte array.
    /// </summary>
    /// <param name="responseApdu">The response.</param>
    public static implicit operator byte[](ResponseApdu responseApdu) => responseApdu.responseBytes;

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>The string representation of the object.</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.AppendFormat(null, "ADPU:Status:{0:X4}", Status);

        if (ResponseCodes.TryGetValue(Status, out var responseCode))
        {
            sb.Append(":" + responseCode);
        }

        if (Data != null && Data.Length > 0)
        {
            sb.Append("|Data:");
            sb.Append(Data.ItemsToString("{0:X2}", string.Empty));
        }

        return sb.ToString();
    }
}
