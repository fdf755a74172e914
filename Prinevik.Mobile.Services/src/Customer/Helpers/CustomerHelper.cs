/*
 * Turns a one-letter gender code into CustomerGender. Input is trimmed and upper-cased, so " w "
 * gives Female. Null, blank or unknown letters give None.
 */
using Prinevik.Mobile.Services.Customer.Domain;

namespace Prinevik.Mobile.Services.Customer.Helpers;

public static class CustomerHelper
{
    public static CustomerGender GetCustomerGenderFromLetter(string? letter)
    {
        if (string.IsNullOrWhiteSpace(letter))
            return CustomerGender.None;

        return letter.Trim().ToUpperInvariant() switch
        {
            "M" => CustomerGender.Male,
            "W" => CustomerGender.Female,
            "D" => CustomerGender.Diverse,
            "J" => CustomerGender.Juridical,
            _ => CustomerGender.None
        };
    }
}
