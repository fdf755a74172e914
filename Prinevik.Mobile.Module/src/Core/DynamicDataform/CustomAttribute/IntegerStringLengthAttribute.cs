/*
 * Validates a value by the length of its ToString text against inclusive bounds, with the minimum
 * defaulting to zero; unlike the other attributes here, it can fail validation.
 */
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class IntegerStringLengthAttribute : ValidationAttribute
    {
        public int MaximumLength { get; }

        public int MinimumLength { get; }

        public IntegerStringLengthAttribute(int maximumLength, int minimumLength = 0)
        {
            MaximumLength = maximumLength;
            MinimumLength = minimumLength;
        }

        public override bool IsValid(object? value)
        {
            // Null is always accepted.
            if (value is not null)
            {
                var stringValue = value.ToString();

                // Both bounds are inclusive: with maximumLength 5 and minimum 0, 12345 has length
                // 5 and passes while 123456 has 6 and fails; a sign, as in -12, counts toward the
                // length.
                if (stringValue.Length < MinimumLength || stringValue.Length > MaximumLength)
                {
                    return false;
                }

                return true;
            }

            return true;
        }
    }
}
