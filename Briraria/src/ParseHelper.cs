/*
 * Parses strings into bool, integers of several widths, decimal, DateTime and TimeSpan without
 * letting format or overflow errors escape. For most numeric types, IsValid reports whether
 * parsing succeeds; TryParse returns false and zero on null, empty or unparsable text; and Parse
 * wraps TryParse with a caller default. The shorter overloads chain down to one that takes a
 * format provider. The bool parser instead matches a fixed set of words that mean true.
 */
using System.Globalization;

namespace Briraria;

public static class ParseHelper
{
    /// <summary>
    /// Matching ignores case, so "yes", "Yes" and "YES" all hit.
    /// </summary>
    private static readonly HashSet<string> s_trueValues = new(StringComparer.OrdinalIgnoreCase) { "TRUE", "JA", "-1", "YES", "1", "J", "T", "Y" };

    public static bool ToBoolean(string? str, bool defaultValue = false)
    {
        // Only null or empty text gives the default. Whitespace or an unknown word gives false,
        // because only the nullable overload's null result falls back.
        return ToBoolean(str) ?? defaultValue;
    }

    public static bool? ToBoolean(string? str)
    {
        if (string.IsNullOrEmpty(str))
            return null;

        // Trimming lets " Y " match and give true; "no" gives false.
        return s_trueValues.Contains(str.Trim());
    }

    /// <summary>
    /// Null returns false without parsing. Otherwise the text must parse under the invariant
    /// culture, so "255" is valid while "256" overflows and is not.
    /// </summary>
    public static bool IsValidByte(string str)
    {
        try
        {
            if (str != null)
            {
                byte.Parse(str, CultureInfo.InvariantCulture);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static byte ParseByte(string? str)
    {
        // Zero is also the failure value, so a parsed "0" and bad input give the same result.
        return ParseByte(str, 0);
    }

    public static byte ParseByte(string? str, byte defaultValue)
    {
        if (TryParseByte(str, out byte value))
            return value;
        return defaultValue;
    }

    public static bool TryParseByte(string? str, out byte value)
    {
        return TryParseByte(str, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>
    /// The caller's styles widen what is accepted; with NumberStyles.HexNumber, "FF" gives 255. The
    /// result still comes from byte.Parse, so it stays within 0 to 255.
    /// </summary>
    public static bool TryParseByte(string? str, NumberStyles styles, IFormatProvider? provider, out uint value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                value = byte.Parse(str, styles, provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    /// <summary>
    /// Every exception from Parse is swallowed, whether for format, overflow or arguments. Each
    /// failure ends as false with a zero output.
    /// </summary>
    public static bool TryParseByte(string? str, IFormatProvider provider, out byte value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // The named argument selects the Parse overload with default integer styles.
                // Surrounding white space and a leading sign are allowed, but group separators are
                // not.
                value = byte.Parse(str, provider: provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool IsValidInt16(string str)
    {
        try
        {
            if (str != null)
            {
                // "-32768" passes, but "32768" overflows and is reported as invalid.
                Int16.Parse(str, CultureInfo.InvariantCulture);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static Int16 ParseInt16(string? str)
    {
        return ParseInt16(str, 0);
    }

    public static Int16 ParseInt16(string? str, Int16 defaultValue)
    {
        // Input that is empty, non-numeric or out of range all falls back to defaultValue.
        if (TryParseInt16(str, out short value))
            return value;
        return defaultValue;
    }

    public static bool TryParseInt16(string? str, out Int16 value)
    {
        return TryParseInt16(str, CultureInfo.InvariantCulture, out value);
    }

    public static bool TryParseInt16(string? str, NumberStyles styles, IFormatProvider? provider, out Int16 value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // Here the caller's styles apply instead of the default integer styles.
                value = Int16.Parse(str, styles, provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool TryParseInt16(string? str, IFormatProvider provider, out Int16 value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                value = Int16.Parse(str, provider: provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool IsValidUInt16(string str)
    {
        try
        {
            if (str != null)
            {
                // A leading minus on a nonzero value overflows, so "-1" is invalid, while "-0"
                // parses as zero.
                UInt16.Parse(str, CultureInfo.InvariantCulture);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static bool TryParseUInt16(string? str, out UInt16 value)
    {
        return TryParseUInt16(str, CultureInfo.InvariantCulture, out value);
    }

    public static bool TryParseUInt16(string? str, NumberStyles styles, IFormatProvider? provider, out UInt16 value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // Failure leaves value at zero, just as for a parsed "0", so callers must check
                // the returned flag.
                value = UInt16.Parse(str, styles, provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool TryParseUInt16(string? str, IFormatProvider provider, out UInt16 value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                value = UInt16.Parse(str, provider: provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool IsValidInt32(string str)
    {
        try
        {
            if (str != null)
            {
                Int32.Parse(str, CultureInfo.InvariantCulture);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static Int32 ParseInt32(string? str)
    {
        return ParseInt32(str, 0);
    }

    public static Int32 ParseInt32(string? str, Int32 defaultValue)
    {
        if (TryParseInt32(str, out int value))
            return value;
        return defaultValue;
    }

    public static bool TryParseInt32(string? str, out Int32 value)
    {
        return TryParseInt32(str, CultureInfo.InvariantCulture, out value);
    }

    public static bool TryParseInt32(string? str, IFormatProvider provider, out Int32 value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                value = Int32.Parse(str, provider: provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    /// <summary>
    /// Validation uses NumberStyles.Integer, which is narrower than the NumberStyles.Any used by
    /// TryParseUInt32. As a result, "1,000" fails here yet parses there.
    /// </summary>
    public static bool IsValidUInt32(string str)
    {
        try
        {
            if (str != null)
            {
                UInt32.Parse(str, NumberStyles.Integer, CultureInfo.InvariantCulture);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static UInt32 ParseUInt32(string? str)
    {
        return ParseUInt32(str, 0u);
    }

    /// <summary>
    /// A null default lets callers tell failure apart from a parsed zero. A non-nullable default
    /// binds to the next overload instead.
    /// </summary>
    public static UInt32? ParseUInt32(string? str, UInt32? defaultValue)
    {
        if (TryParseUInt32(str, out UInt32 value))
            return value;
        return defaultValue;
    }

    public static UInt32 ParseUInt32(string? str, UInt32 defaultValue)
    {
        if (TryParseUInt32(str, out UInt32 value))
            return value;
        return defaultValue;
    }

    public static bool TryParseUInt32(string? str, out UInt32 value)
    {
        // NumberStyles.Any accepts group separators, currency symbols and a decimal point. "1,000"
        // gives 1000 and "2.0" gives 2, while "2.5" fails because a nonzero fraction overflows.
        return TryParseUInt32(str, NumberStyles.Any, (IFormatProvider)CultureInfo.InvariantCulture, out value);
    }

    public static bool TryParseUInt32(string? str, NumberStyles styles, IFormatProvider? provider, out uint value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                value = UInt32.Parse(str, styles, provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool IsValidInt64(string str)
    {
        try
        {
            if (str != null)
            {
                // Values outside the long range, such as "9223372036854775808", overflow and are
                // invalid.
                Int64.Parse(str, CultureInfo.InvariantCulture);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static Int64 ParseInt64(string? str)
    {
        return ParseInt64(str, 0);
    }

    public static Int64 ParseInt64(string? str, Int64 defaultValue)
    {
        if (TryParseInt64(str, out long value))
            return value;
        return defaultValue;
    }

    public static bool TryParseInt64(string? str, out Int64 value)
    {
        return TryParseInt64(str, CultureInfo.InvariantCulture, out value);
    }

    public static bool TryParseInt64(string? str, IFormatProvider provider, out Int64 value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // The provider decides which sign symbols are recognised.
                value = Int64.Parse(str, provider: provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool IsValidUInt64(string str)
    {
        try
        {
            if (str != null)
            {
                // Any negative value other than zero overflows here.
                UInt64.Parse(str, CultureInfo.InvariantCulture);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static UInt64 ParseUInt64(string? str)
    {
        return ParseUInt64(str, 0);
    }

    public static UInt64 ParseUInt64(string? str, UInt64 defaultValue)
    {
        if (TryParseUInt64(str, out UInt64 value))
            return value;
        return defaultValue;
    }

    public static bool TryParseUInt64(string? str, out UInt64 value)
    {
        return TryParseUInt64(str, CultureInfo.InvariantCulture, out value);
    }

    public static bool TryParseUInt64(string? str, IFormatProvider provider, out UInt64 value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // "18446744073709551615" is the largest text that succeeds; one more overflows.
                value = UInt64.Parse(str, provider: provider);
                return true;
            }
            catch { }
        }
        value = 0;
        return false;
    }

    public static bool IsValidDecimal(string str, IFormatProvider formatProvider)
    {
        try
        {
            if (str != null)
            {
                // The provider decides whether a comma or a point is the decimal separator.
                decimal.Parse(str, formatProvider);
                return true;
            }
        }
        catch { }
        return false;
    }

    public static decimal ParseDecimal(string? str)
    {
        // Without a provider the current culture is used. The two-argument overload goes through
        // the invariant culture instead, where "1,5" reads as 15 because the comma is a group
        // separator.
        return ParseDecimal(str, 0.0M, CultureInfo.CurrentCulture);
    }

    public static decimal ParseDecimal(string? str, decimal defaultValue)
    {
        if (TryParseDecimal(str, out decimal d))
            return d;
        return defaultValue;
    }

    public static decimal ParseDecimal(string? str, decimal defaultValue, IFormatProvider provider)
    {
        if (TryParseDecimal(str, provider, out decimal d))
            return d;
        return defaultValue;
    }

    public static bool TryParseDecimal(string? str, out decimal value)
    {
        return TryParseDecimal(str, CultureInfo.InvariantCulture, out value);
    }

    public static bool TryParseDecimal(string? str, IFormatProvider provider, out decimal value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // decimal.Parse with only a provider uses NumberStyles.Number: sign, decimal point
                // and group separators are allowed, while exponents and currency symbols are not.
                value = decimal.Parse(str, provider);
                return true;
            }
            catch { }
        }
        value = 0.0M;
        return false;
    }

    public static bool TryParseDateTime(string? str, out DateTime value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // Dates are read under the current culture, so the same text can give different
                // days, or fail, under different regional settings.
                value = DateTime.Parse(str, CultureInfo.CurrentCulture);
                return true;
            }
            catch { }
        }
        // On failure value is DateTime.MinValue.
        value = default;
        return false;
    }

    public static bool TryParseTimeSpan(string? str, out TimeSpan value)
    {
        if (!string.IsNullOrEmpty(str))
        {
            try
            {
                // TimeSpan.Parse without a provider follows the current culture. "1:30" gives one
                // hour thirty minutes, and a lone "2" gives two days.
                value = TimeSpan.Parse(str);
                return true;
            }
            catch { }
        }
        // On failure value is TimeSpan.Zero, the same as a parsed "0".
        value = default;
        return false;
    }

}
