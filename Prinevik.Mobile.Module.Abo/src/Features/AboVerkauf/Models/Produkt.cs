/*
 * Plain product data for the landing page: an optional image source, an optional name and a
 * decimal price.
 */
namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.Models;
public sealed class Produkt
{
    public string? ImageSource { get; set; }

    public string? ProduktName { get; set; }

    public decimal Preis { get; set; }
}
