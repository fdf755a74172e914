/*
 * Parses a raw smart-card response into a status word and payload. The last two bytes form the
 * big-endian status, and the bytes before them become Data only when the status is 0x9000. Null
 * input, or input shorter than two bytes, leaves Status at 0 and Data empty. The raw bytes stay
 * reachable through the implicit byte[] conversion, and ToString renders the status, any known
 * description and the payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Briraria.Collections;

namespace Prinevik.Mobile.Services.Updater.Services.Communication;

[DataContract]
public sealed class ResponseApdu
{
    public static readonly ResponseApdu Empty = new(null);
    private const ushort SuccessStatusCode = 0x9000;

    [DataMember]
    private readonly byte[] responseBytes;

    /// <summary>
    /// Client defined data
    /// </summary> 
    [DataMember]
    public byte[] Data { get; private set; }

    /// <summary>
    /// Response code
    /// </summary>
    [DataMember]
    public ushort Status { get; private set; }

    /// <summary>
    /// Swa =  wThere were no errors with the previous command and the  (S)tatus (W)ord (SW) is
    /// returned without any further qualification.
    /// </summary>
    public bool WasSuccessful { get { return Status == SuccessStatusCode; } }

    public ResponseApdu(byte[] responseBytes)
    {
        if (responseBytes == null)
        {
            Data = Array.Empty<byte>();
            return;
        }

        this.responseBytes = responseBytes;
        var dataLength = responseBytes.Length;
        if (dataLength < 2)
        {
            Data = Array.Empty<byte>();
            return;
        }

        // Example: {0x01, 0x02, 0x90, 0x00} gives Status 0x9000 and Data {0x01, 0x02}.
        Status =
            (ushort)((responseBytes[dataLength - 2] << 8) +
                     responseBytes[dataLength - 1]);

        // On any other status Data is never assigned and stays null, which is why ToString checks
        // for null.
        if (Status != SuccessStatusCode) return;

        Data = new byte[dataLength - 2];
        Array.Copy(responseBytes, 0, Data, 0, Data.Length);
    }

    public static implicit operator
        byte[](ResponseApdu responseApdu)
    {
        // Returns the full response including the status word; for Empty or null input this is
        // null.
        return responseApdu.responseBytes;
    }

    private static readonly Dictionary<ushort, string> ResponseCodes =
        new()
    {
            {SuccessStatusCode, "Success" },
            {0x6700, "Invalid values for Lc/Le" },
        };

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();

        stringBuilder.AppendFormat("ADPU:Status:{0:X4}", Status);

        // Codes not in the table, e.g. 0x6A82, print only as ADPU:Status:6A82.
        if (ResponseCodes.TryGetValue(Status, out var value))
            stringBuilder.Append(":" + value);

        if ((Data != null) && (Data.Length > 0))
        {
            stringBuilder.Append("|Data:");
            stringBuilder.Append(Data.ItemsToString("{0:X2}", string.Empty));
        }

        return stringBuilder.ToString();
    }
}
