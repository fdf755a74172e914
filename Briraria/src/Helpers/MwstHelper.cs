/*
 * Extracts the tax part of a gross cent amount, in whole currency units: 11900 cents at 19 gives
 * 19.00.
 */
namespace Briraria.Helpers;

public static class MwstHelper
{
    public static decimal GetMwstBetragFromBrutto(decimal bruttoBetragInCent, decimal mwstSatz)
    {
        if (mwstSatz == 0) return 0;

        return Math.Round(bruttoBetragInCent / 100 / (1 + (mwstSatz / 100)) * (mwstSatz / 100), 2,
                          MidpointRounding.AwayFromZero);
    }
}
