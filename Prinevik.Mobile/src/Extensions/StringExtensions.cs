namespace Prinevik.Mobile.Extensions;

/// <summary>
/// Extensions for string.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Adds the decimal point for currency, which is a comma.
    /// </summary>
    /// <param name="str">The input.</param>
    /// <returns>The string containing a decimal point.</returns>
    public static string AddCommercialDecimalpoint(this string str)
    {
        // The last two digits are the cents: "1234" becomes "12,34".
        if (str.Length >= 3)
        {
            str = str.Insert(str.Length - 2, ",");
        }
        else
        {
            // Padding ends the recursion after one pass: "5" becomes "0,05", and "" becomes
            // "0,00".
            str = str.PadLeft(3, '0');
            str = AddCommercialDecimalpoint(str);
        }

        return str;
    }
}
