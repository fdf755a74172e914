/*
 * Starts a barcode scanner, or an OCR scanner of the given OCRType, asynchronously.
 */
using Prinevik.Mobile.Models;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services
{
    public interface IScanService
    {
        Task<BarcodeScanResult> StartBarcodeScanner();
        Task<Models.DocumentScanResult> StartOCRScanner(OCRType oCRType);
    }
}
