/*
 * Barcode scan result whose DecodedData holds Base64 text; RawData decodes it again on each read,
 * with null giving an empty array.
 */
namespace Prinevik.Mobile.Models
{
    public sealed class BarcodeScanResult : ScanResult
    {
        public string? DecodedData { get; set; }

        public byte[] RawData => Convert.FromBase64String(DecodedData ?? string.Empty);
    }
}
