namespace Prinevik.Mobile.Hardware.Services.Shared;

/// <summary>
/// Represents an NDEF (NFC Data Exchange Format) record with various properties.
/// </summary>
public class NfcNdefRecord
{
    /// <summary>
    /// Gets or sets the type of NDEF record. 
    /// The TypeFormat determines how the data in the NDEF record should be interpreted.
    /// </summary>
    public NFCNdefTypeFormat TypeFormat { get; set; }

    /// <summary>
    /// Gets or sets the external domain of the NDEF record. 
    /// This domain represents the service or app the data is intended for.
    /// </summary>
    public string? ExternalDomain { get; set; }

    /// <summary>
    /// Gets or sets the external type of the NDEF record.
    /// This specifies the kind of data being exchanged.
    /// </summary>
    public string? ExternalType { get; set; }

    /// <summary>
    /// Gets or sets the payload of the NDEF record, which contains the actual data exchanged.
    /// The payload is typically a byte array.
    /// </summary>
    public byte[] Payload { get; set; } = null!;

    /// <summary>
    /// Gets or sets the URI of the NDEF record, which can be used to specify a location 
    /// for resource retrieval or to associate the payload with a specific resource.
    /// </summary>
    public string? Uri { get; set; }

    /// <summary>
    /// Gets the decoded message from the NDEF payload, using the type format and URI to interpret the payload.
    /// </summary>
    public string? Message
    {
        // Recomputed on every read, nothing is cached.
        get
        {
            // A non-blank Uri takes precedence over the payload. Otherwise Payload must be set,
            // and non-empty for WellKnown records, because decoding reads its first byte and its
            // length. For example, a WellKnown payload of 10 bytes with status byte 0x02 decodes
            // the 7 bytes from offset 3.
            return NfcUtils.GetMessage(TypeFormat, Payload, Uri);
        }
    }

    /// <summary>
    /// Gets or sets the language code for the NDEF record, if applicable.
    /// This is often used when the payload contains localized text.
    /// </summary>
    public string? LanguageCode { get; set; }

    /// <summary>
    /// Gets or sets the MIME type of the NDEF record, which specifies the format of the payload data.
    /// </summary>
    public string? MimeType { get; set; } = "text/plain";
}
