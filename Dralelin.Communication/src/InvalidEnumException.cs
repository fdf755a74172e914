/*
 * Builds argument exceptions for enum values that are not defined in their enum type.
 */
using System;
using Briraria;

namespace Dralelin.Communication
{
    public class InvalidEnumException<T> : ArgumentException
        where T : struct, Enum
    {
        public InvalidEnumException(T value) : base($"Wert {value} ist nicht gültig als {typeof(T).Name}") { }
    }

    public static class InvalidEnumException
    {
        /// <summary>
        /// Returns the exception rather than throwing it; for a value that Enum&lt;T&gt;.IsDefined
        /// accepts, it throws a plain Exception instead, so pass only undefined values.
        /// </summary>
        public static InvalidEnumException<T> For<T>(T value) where T : struct, Enum
        {
            if (Enum<T>.IsDefined(value))
            {
                throw new Exception(
                    $"Inkorrekte Fehlermeldung InvalidEnumException für bestehende Wert {value} für Enum {typeof(T).Name}");
            }
            return new InvalidEnumException<T>(value);
        }
    }
}
