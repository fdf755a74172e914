using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Briraria.Diagnostics;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// Makes the RequiredAttribute check conditional: the decorated property is validated as
    /// required only when the boolean property named by RequiredPropertyName is true on the same
    /// object being validated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RequiredIfAttribute : RequiredAttribute
    {
        public string RequiredPropertyName { get; }

        public RequiredIfAttribute(string requiredPropertyName)
        {
            Assert.NotNull(requiredPropertyName, nameof(requiredPropertyName));

            RequiredPropertyName = requiredPropertyName;
        }

        protected override ValidationResult? IsValid(
            object? value,
            ValidationContext validationContext)
        {
            // Example: with the flag property true, a null value fails just as under the base
            // attribute; with the flag false, even null succeeds.
            if (IsRequired(validationContext))
            {
                return base.IsValid(value, validationContext);
            }

            return ValidationResult.Success;
        }

        private bool IsRequired(ValidationContext validationContext)
        {
            // The flag is looked up by name on the runtime type on every validation;
            // GetProperty(string) finds only public properties.
            var requiredProperty = validationContext.ObjectType.GetProperty(RequiredPropertyName);

            if (requiredProperty == null)
            {
                throw new InvalidOperationException(
                    $"Property of name {RequiredPropertyName} could not be found in object of type {validationContext.ObjectType}");
            }

            var requiredValue = requiredProperty.GetValue(validationContext.ObjectInstance, null);

            // Only a boxed bool counts, so a null from a bool? property, or a value of any other
            // type, falls through to the exception.
            if (requiredValue is bool result)
            {
                return result;
            }

            throw new InvalidOperationException(
                $"Property of name {RequiredPropertyName} in object of type {validationContext.ObjectType} does not have a return type of System.Boolean.");

        }
    }
}
