/*
 * Numeric helpers: clamping int and long values to bounds, reading the scale of a decimal,
 * rounding a decimal up to the next half, and testing two ranges for overlap.
 */
namespace Briraria;

public static class MathHelper
{
    public static int Clamp(int value, int minimum, int maximum)
    {
        // The maximum is tested first. If minimum exceeds maximum, values at or above maximum give
        // maximum and all others give minimum.
        if (value >= maximum)
            return maximum;

        if (value <= minimum)
            return minimum;

        return value;
    }

    public static long Clamp(long value, long minimum, long maximum)
    {
        if (value >= maximum)
            return maximum;

        if (value <= minimum)
            return minimum;

        return value;
    }

    public static int ClampMinimum(int value, int minimum)
    {
        if (value <= minimum)
            return minimum;

        return value;
    }

    public static long ClampMinimum(long value, long minimum)
    {
        if (value <= minimum)
            return minimum;

        return value;
    }

    public static int ClampMaximum(int value, int maximum)
    {
        if (value >= maximum)
            return maximum;

        return value;
    }

    public static long ClampMaximum(long value, long maximum)
    {
        if (value >= maximum)
            return maximum;

        return value;
    }

    public static int GetDecimalPlacesCount(decimal value)
    {
        // The fourth element of decimal.GetBits holds the flags, and its third byte (on
        // little-endian hosts) is the scale, so 1.250m gives 3.
        return BitConverter.GetBytes(decimal.GetBits(value)[3])[2];
    }

    public static decimal HalfCeiling(decimal value)
    {
        var wholePart = decimal.Truncate(value);

        var rest = value - wholePart;

        // For positive values: 2.3 gives 2.5, 2.5 stays 2.5, 2.7 gives 3, and 2 stays 2.
        if (rest == 0.0M)
        {
            rest = 0;
        }
        else if (rest <= 0.5M)
        {
            rest = 0.5M;
        }
        else
        {
            rest = 1;
        }

        return wholePart + rest;
    }

    public static bool RangesHaveIntersection((long Start, long End) a, (long Start, long End) b, bool includeBoundaries)
    {
        // The overlap length is the smaller end minus the larger start, plus one when boundaries
        // count. For (1,5) and (5,9): 5−5+1 = 1 > 0 gives true, but without boundaries the result
        // is 0, so false.
        return Math.Min(a.End, b.End) - Math.Max(a.Start, b.Start) + (includeBoundaries ? 1 : 0) > 0;
    }
}
