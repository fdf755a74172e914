namespace Prinevik.Mobile.Hardware.Services.Shared;

/// <summary>
/// A scanned tag as NfcService reports it: its id in hex and whether it is an NDEF tag.
/// </summary>
public class TagInfo : EventArgs, ITagInfo
{
    public TagInfo(string identifier, bool isNdef)
    {
        Identifier = identifier;
        IsSupported = isNdef;
    }

    public int Capacity { get; set; }
    public string Identifier { get; }
    public bool IsSupported { get; }
    public bool IsWritable { get; set; }
    public string SerialNumber => Identifier;
    public NfcNdefRecord[] Records { get; set; } = [];
}
