/*
 * Abstract base of barcode and document scan results, recording their ScanType.
 */
namespace Prinevik.Mobile.Models
{
    public abstract class ScanResult
    {       
        public ScanType ScanType { get; set; }
    }
}
