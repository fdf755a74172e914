/*
 * Validates a property by comparing its value with another property of the same object. The other
 * property is found by reflection on the runtime type of the validated object, and the two values
 * are compared with Comparer.Default. The Criteria value chooses which comparison results pass.
 * The error message is fixed in the constructor, so only the {0} slot is filled later with the
 * display name.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// Compares the value with another property of the same object by the given criteria; passes when
    /// either value is null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public abstract class ComparisionAttribute : ValidationAttribute
    {
        public string OtherProperty { get; }

        public ComparisionCriteria Criteria { get; }

        protected ComparisionAttribute(string otherProperty, ComparisionCriteria criteria)
            : base($"Das Feld {{0}} muss {Enum<ComparisionCriteria>.GetLongText(criteria)} {otherProperty} sein.")
        {
            OtherProperty = otherProperty;
            Criteria = criteria;
        }

        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // An unknown property name is a setup error, so it throws instead of producing a
            // validation failure.
            var otherProperty = validationContext.ObjectType.GetProperty(OtherProperty)
                ?? throw new InvalidOperationException(
                    $"Property of name {OtherProperty} could not be found in object of type {validationContext.ObjectType}");
            var otherValue = otherProperty.GetValue(validationContext.ObjectInstance, null);
            if (value == null || otherValue == null)
            {
                return ValidationResult.Success;
            }

            // This uses IComparable of value. For example, value 5 against 3 gives a positive
            // result, which passes GreaterThanOrEqualTo and fails LessThanOrEqualTo. Values that
            // cannot be compared make Compare throw instead of failing validation.
            var comparison = Comparer.Default.Compare(value, otherValue);
            // The default arm covers LessThanOrEqualTo and any criteria value not listed above.
            var valid = Criteria switch
            {
                ComparisionCriteria.EqualTo => comparison == 0,
                ComparisionCriteria.NotEqualTo => comparison != 0,
                ComparisionCriteria.GreaterThan => comparison > 0,
                ComparisionCriteria.LessThan => comparison < 0,
                ComparisionCriteria.GreaterThanOrEqualTo => comparison >= 0,
                _ => comparison <= 0
            };

            // FormatErrorMessage puts the display name into {0}; the rest of the message was fixed
            // in the constructor.
            return valid
                ? ValidationResult.Success
                : new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
        }
    }

    public sealed class GreaterThanOrEqualToAttribute : ComparisionAttribute
    {
        public GreaterThanOrEqualToAttribute(string otherProperty)
            : base(otherProperty, ComparisionCriteria.GreaterThanOrEqualTo)
        {
        }
    }

    public sealed class LessThanOrEqualToAttribute : ComparisionAttribute
    {
        public LessThanOrEqualToAttribute(string otherProperty)
            : base(otherProperty, ComparisionCriteria.LessThanOrEqualTo)
        {
        }
    }
}
