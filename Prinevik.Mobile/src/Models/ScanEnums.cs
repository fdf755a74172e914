/*
 * Enumerations for gender values, OCR scanner kinds and scan modes; MRZ and ID appear in both of
 * the latter two.
 */
using Dralelin.DataTransferObjects;

namespace Prinevik.Mobile.Models
{
    public enum Geschlechter
    {
        Männlich,
        Weiblich,
        Divers
    }
    public enum OCRType
    {
        MRZ,
        ID,
        NONE
    }
    public enum ScanType
    {
        Barcode,
        MRZ,
        ID
    }
}
