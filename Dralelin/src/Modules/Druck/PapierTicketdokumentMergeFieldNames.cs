/*
 * Holds merge-field name constants for paper ticket documents: person-type rows and barcode.
 */
namespace Dralelin.Modules.Druck
{
    public static class PapierTicketdokumentMergeFieldNames
    {
        public const string PersonenArtZeilen = "PAPIERTICKET_PERSONENART_ZEILEN";
        public const string Barcode = "BARCODE";
    }
}
