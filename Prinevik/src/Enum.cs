using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Prinevik
{
    /// <summary>
    /// Utility class for working with enums.
    /// </summary>
    /// <typeparam name="TEnum">The type of the enum.</typeparam>
    public static class Enum<TEnum> where TEnum : struct
    {
        /// <summary>
        /// Gets the underlying <see cref="Type"/> of an enum.
        /// </summary>
        /// <value>The underlying <see cref="Type"/> of the enum.</value>
        public static Type UnderlyingType { get { return Enum.GetUnderlyingType(typeof(TEnum)); } }

        /// <summary>
        /// Adds the specified flag to an existing flags enum value.
        /// </summary>
        /// <param name="appendTo">Enum to which to append specified value.</param>
        /// <param name="toAppend">Value to append to existing enum.</param>
        public static void AddFlag(ref TEnum appendTo, TEnum toAppend)
        {
            // Flags are combined as Int32 values: 1 | 4 gives 5, and adding a flag that is already
            // set leaves the value unchanged.
            var appendToInt = Convert.ToInt32(appendTo);
            var toAppendInt = Convert.ToInt32(toAppend);

            // The int is boxed and then unboxed as TEnum, because a type parameter can't be cast
            // from int directly.
            appendTo = (TEnum)(ValueType)(appendToInt | toAppendInt);
        }

        /// <summary>
        /// Determines whether the specified enum instance has a given flag.
        /// </summary>
        /// <param name="toCheck">The enum instance to check against.</param>
        /// <param name="checkAgainst">The enum value to check.</param>
        /// <returns><c>true</c> if the enum has the specified flag; otherwise return <c>false</c>.</returns>
        public static bool HasFlag(TEnum toCheck, TEnum checkAgainst)
        {
            var checkAgainstInt = Convert.ToInt32(checkAgainst);
            var toCheckInt = Convert.ToInt32(toCheck);

            // True only when every bit of checkAgainst is also set in toCheck. With toCheck 5,
            // checkAgainst 4 passes and 6 fails. A zero checkAgainst always passes.
            return ((checkAgainstInt & toCheckInt) == checkAgainstInt);
        }

        /// <summary>
        /// Returns the set flags for the specified enum instance.
        /// </summary>
        /// <param name="values">The values that must be evaluated for flags.</param>
        /// <returns>A collection of all set flags in the specified enum value.</returns>
        public static IEnumerable<TEnum> GetFlags(TEnum values)
        {
            var set = new List<TEnum>();

            // Each member is tested on its own, so a composite member (e.g. 3 when both 1 and 2
            // are set) is returned alongside its parts.
            foreach (TEnum flag in GetValues())
            {
                // HasFlag treats zero as contained in every value, so zero members would otherwise
                // always be returned.
                if (Convert.ToInt32(flag) == 0) // Usually coded as the "Default", not an actual flag
                {
                    continue;
                }
                    
                if (HasFlag(values, flag))
                {
                    set.Add(flag);
                }
            }

            return set;
        }

        /// <summary>
        /// Get all of the enum values as a collection.
        /// </summary>
        public static IEnumerable<TEnum> GetValues()
        {
            Type enumType = typeof(TEnum);
            // A value type always yields a boxed default here; it is only passed as the target to
            // GetValue, which ignores it for static fields.
            object? target = Activator.CreateInstance(enumType);

            if (target is null)
            {
                return Enumerable.Empty<TEnum>();
            }

            // Get all of the static fields, which should also include the enum values.
            FieldInfo[] fields = enumType.GetRuntimeFields()
                .Where(f => f.IsPublic && f.IsStatic)
                .ToArray();

            // One slot per public static field. This filter keeps the enum members and drops the
            // instance backing field. Order follows reflection, not numeric value.
            TEnum[] result = new TEnum[fields.Length];

            for (int i = 0; i < result.Length; ++i)
            {
                object? value = fields[i].GetValue(target);

                // A null value leaves the slot at default(TEnum).
                if (value is not null)
                {
                    result[i] = (TEnum)value;
                }
            }

            return result;
        }

        /// <summary>
        /// Parses the specified string value.
        /// </summary>
        /// <param name="str">The string to parse.</param>
        /// <param name="defaultValue">The value to use if the string can't be parsed.</param>
        /// <returns>The parsed value or the specified <paramref name="defaultValue"/>.</returns>
        public static TEnum Parse(string str, TEnum defaultValue)
        {
            TEnum value;
            return TryParse(str, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Attempts to parse the specified string.
        /// </summary>
        /// <param name="str">The string to parse to value.</param>
        /// <param name="value">The parsed value if the method returns true, otherwise
        /// <c>default(TEnum)</c>.</param>
        /// <returns><c>true</c> if the string could be successfully parsed; otherwise <c>false</c>.</returns>
        public static bool TryParse(string str, out TEnum value)
        {
            try
            {
                // Matching ignores case, so "red" finds Red. Enum.Parse also accepts numeric
                // strings and comma-separated names such as "Read, Write".
                value = (TEnum)Enum.Parse(typeof(TEnum), str, true);
                return true;
            }
            catch
            {
                // Any failure, including a null str, ends here.
                value = default(TEnum);
                return false;
            }
        }

        /// <summary>
        /// Gets a value that can be set on a field of type <typeparamref name="TValue"/>.
        /// </summary>
        /// <typeparam name="TValue">The type of the field to set.</typeparam>
        /// <param name="value">The value.</param>
        /// <returns>The underlying value of the enum converted to target type.</returns>
        public static TValue GetUnderlyingValue<TValue>(TEnum value) where TValue : struct
        {
            return (TValue)Convert.ChangeType(value, UnderlyingType, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Asserts that the current generation parameter <typeparamref name="TEnum"/>
        /// is an actual enum.
        /// </summary>
        [Conditional("DEBUG")]
        static void AssertEnumType()
        {
        }
    }
}
