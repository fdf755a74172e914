/*
 * Holds a SEPA account holder and IBAN with a masked form for display.
 */
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Abo.Models;

public sealed class SepaPayment
{
    public required string Name { get; set; }
    public required string Iban { get; set; }
    public string Identification => FormatIban(Iban);
    
    private static string FormatIban(string iban)
    {
        // Null, empty or whitespace input is returned unchanged.
        if (string.IsNullOrWhiteSpace(iban))
            return iban;

        var start = iban[..4]; // Erste 4 Zeichen
        var end = iban[^4..]; // Letzte 4 Zeichen
        // Assumes at least 8 characters; a 22-character IBAN shows 4 characters, 14 stars and 4
        // characters, while shorter input throws.
        var masked = new string('*', iban.Length - 8);

        return start + masked + end;
    }
}
