/*
 * Converts strings to numbers, dates and time spans without letting parse exceptions reach the
 * caller. Each TryParse method skips null or empty input, calls the framework Parse, catches any
 * exception and reports failure with a zero or default out value. The one-argument numeric
 * TryParse overloads pass the invariant culture, while the DateTime and TimeSpan versions take no
 * provider. The ParseXXX shortcuts build on the TryParse methods and return a caller-supplied
 * fallback on failure. The IsValid methods run a parse only to see whether it throws.
 */
using System;
using System.Globalization;

namespace Prinevik
{
    public static class ParseHelper
    {
        #region TryParseXXX

        /// <summary>
        /// NumberStyles.Any allows separators, whitespace and a decimal point, so "1,000" gives
        /// 1000 and "5.0" gives 5, but "5.5" fails.
        /// </summary>
        public static bool TryParseUInt32(string str, out uint value)
        {
            return TryParseUInt32(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
        }

        public static bool TryParseUInt32(string str, NumberStyles styles, IFormatProvider provider, out uint value)
        {
            // Whitespace-only text is not empty, so it still reaches Parse and fails there.
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    value = uint.Parse(str, styles, provider);
                    return true;
                }
                catch
                {
                }
            }
            // Reached on empty input or any parse exception, so "-1" overflows uint and also ends
            // here with 0.
            value = 0;
            return false;
        }

        public static bool TryParseInt32(string str, out int value)
        {
            return TryParseInt32(str, CultureInfo.InvariantCulture, out value);
        }

        public static bool TryParseInt32(string str, IFormatProvider provider, out int value)
        {
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    // Without a styles argument only integer syntax is accepted, so "1,000"
                    // returns false here even though TryParseUInt32 accepts it.
                    value = int.Parse(str, provider);
                    return true;
                }
                catch
                {
                }
            }
            value = 0;
            return false;
        }

        public static bool TryParseDecimal(string str, out decimal value)
        {
            return TryParseDecimal(str, CultureInfo.InvariantCulture, out value);
        }

        public static bool TryParseDecimal(string str, IFormatProvider provider, out decimal value)
        {
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    // Decimal parsing accepts separators and a point, so with the invariant
                    // culture "1,234.5" gives 1234.5.
                    value = decimal.Parse(str, provider);
                    return true;
                }
                catch
                {
                }
            }
            value = 0.0m;
            return false;
        }

        public static bool TryParseDateTime(string str, out DateTime value)
        {
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    // No provider is passed, so the current culture decides formats such as day
                    // and month order.
                    value = DateTime.Parse(str);
                    return true;
                }
                catch
                {
                }
            }
            value = default(DateTime);
            return false;
        }

        public static bool TryParseTimeSpan(string str, out TimeSpan value)
        {
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    value = TimeSpan.Parse(str);
                    return true;
                }
                catch
                {
                }
            }
            value = default(TimeSpan);
            return false;
        }

        #endregion

        /// <summary>
        /// There is no null check here; a null string makes Parse throw, which is caught and yields
        /// false.
        /// </summary>
        public static bool IsValidInt32(string str)
        {
            try
            {
                int.Parse(str, CultureInfo.InvariantCulture);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValidUInt32(string str)
        {
            try
            {
                // Integer style rejects "1,000", so this can report false for text that
                // TryParseUInt32 accepts.
                uint.Parse(str, NumberStyles.Integer, CultureInfo.InvariantCulture);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValidDecimal(string str, IFormatProvider formatProvider)
        {
            try
            {
                decimal.Parse(str, formatProvider);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region Nice shortcuts

        /// <summary>
        /// These shortcuts fall back to zero, so a failed parse cannot be told apart from a real
        /// "0".
        /// </summary>
        public static uint ParseUInt32(string str) { return ParseUInt32(str, 0u); }
        public static int ParseInt32(string str) { return ParseInt32(str, 0); }
        public static decimal ParseDecimal(string str) { return ParseDecimal(str, 0.0m); }

        public static int ParseInt32(string str, int defaultValue)
        {
            int value;
            return TryParseInt32(str, out value) ? value : defaultValue;
        }

        public static uint ParseUInt32(string str, uint defaultValue)
        {
            uint value;
            return TryParseUInt32(str, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Passing null as the fallback lets a caller detect failure, since null comes back only
        /// when parsing fails.
        /// </summary>
        public static uint? ParseUInt32(string str, uint? defaultValue)
        {
            uint value;
            return TryParseUInt32(str, out value) ? value : defaultValue;
        }

        public static decimal ParseDecimal(string str, decimal defaultValue)
        {
            decimal value;
            return TryParseDecimal(str, out value) ? value : defaultValue;
        }

        public static decimal ParseDecimal(string str, decimal defaultValue, IFormatProvider provider)
        {
            decimal value;
            return TryParseDecimal(str, provider, out value) ? value : defaultValue;
        }

        #endregion
    }
}
