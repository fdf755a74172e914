/*
 * Describes a scanned NFC tag: its identity, capacity, writability, support and NDEF records.
 */
namespace Prinevik.Mobile.Hardware.Services.Shared;

public interface ITagInfo
{
    int Capacity { get; set; }
    string Identifier { get; }
    bool IsSupported { get; }
    bool IsWritable { get; set; }
    string SerialNumber { get; }
    NfcNdefRecord[] Records { get; set; }

    string ToString();
}
