/*
 * String tokens whose values equal their nested class names, "BarcodeReader" and "TicketPrinter".
 */
namespace Prinevik.Mobile.Graphics;
public static class GraphicsToken
{
    public static class BarcodeReader
    {
        public const string Token = nameof(BarcodeReader);
    }

    public static class TicketPrinter
    {
        public const string Token = nameof(TicketPrinter);
    }
}
