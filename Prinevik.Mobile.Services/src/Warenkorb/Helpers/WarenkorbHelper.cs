/*
 * Converts customer gender values into the VdvKaGeschlecht values used on cart items.
 */
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Warenkorb.Domain;

namespace Prinevik.Mobile.Services.Warenkorb.Helpers;

public static class WarenkorbHelper
{
    public static VdvKaGeschlecht ConvertCustomerGender(CustomerGender gender)
    {
        // Both None and Juridical map to Unbekannt, so the result cannot be mapped back. For
        // example, "J" from CustomerHelper ends up as Unbekannt. Any undefined enum value throws
        // ArgumentOutOfRangeException.
        return gender switch
        {
            CustomerGender.None => VdvKaGeschlecht.Unbekannt,
            CustomerGender.Male => VdvKaGeschlecht.Mann,
            CustomerGender.Female => VdvKaGeschlecht.Frau,
            CustomerGender.Diverse => VdvKaGeschlecht.Divers,
            CustomerGender.Juridical => VdvKaGeschlecht.Unbekannt,
            _ => throw new ArgumentOutOfRangeException(nameof(gender), gender, null)
        };
    }
}
